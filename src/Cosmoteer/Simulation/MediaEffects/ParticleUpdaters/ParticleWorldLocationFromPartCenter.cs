/*
 * Declares the settings of the WorldLocationFromPartCenter particle data updater. Its optional
 * table copies the base updater's optional set and adds LocationOut, a particle-data ID, and
 * CenterType, a part-rect type. Only OptionalNodes is overridden, so any required settings come
 * from BaseParticleDataUpdater.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters
{
    internal sealed class ParticleWorldLocationFromPartCenter : BaseParticleDataUpdater
    {
        public static readonly ParticleWorldLocationFromPartCenter Instance = new ParticleWorldLocationFromPartCenter();

        /// <summary>
        /// CenterType uses the same GameEnums.PartRectType validator as RectType in the other
        /// part-based updaters.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
            {
                { "LocationOut", ParticleDataID.Instance },
                { "CenterType", GameEnums.PartRectType }
            });

        public override string Name => "WorldLocationFromPartCenter";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public ParticleWorldLocationFromPartCenter()
        {

        }
    }
}
