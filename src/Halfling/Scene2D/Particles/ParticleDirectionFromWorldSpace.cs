/*
 * Schema for the 'DirectionFromWorldSpace' particle updater: the base updater's optional nodes
 * plus optional 'DirectionIn' and 'DirectionOut', both checked as particle data IDs.
 */
using ObjectText.Analyzer;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles
{
    internal sealed class ParticleDirectionFromWorldSpace : Halfling.Particles.Updaters.BaseParticleDataUpdater
    {
        public static readonly ParticleDirectionFromWorldSpace Instance = new ParticleDirectionFromWorldSpace();

        public override string Name => "DirectionFromWorldSpace";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        /// <summary>
        /// Copies BaseOptional into a new dictionary before adding keys, so the shared base table
        /// stays unchanged.
        /// </summary>
        static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>(BaseOptional) {
            { "DirectionIn", Halfling.Particles.ParticleDataID.Instance },
            { "DirectionOut", Halfling.Particles.ParticleDataID.Instance }
        });
    }
}
