/*
 * Declares the settings of the WorldLocationFromPartRect particle data updater. It extends the
 * base updater's optional set with an output location ID, a part-rect type, a float Inflate amount
 * and a flag that restricts the location to part colliders. Only OptionalNodes is overridden, and
 * Instance is the shared object.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters
{
    internal sealed class ParticleWorldLocationFromPartRect : BaseParticleDataUpdater
    {
        public static readonly ParticleWorldLocationFromPartRect Instance = new ParticleWorldLocationFromPartRect();

        /// <summary>
        /// Four keys are added to the copied base set. A key that already exists in BaseOptional
        /// would make Add throw while the type initializes.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
            {
                { "LocationOut", ParticleDataID.Instance },
                { "RectType", GameEnums.PartRectType },
                { "Inflate", BasicType.Float },
                { "RestrictToPartColliders", BasicType.Bool }
            });

        public override string Name => "WorldLocationFromPartRect";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public ParticleWorldLocationFromPartRect()
        {

        }
    }
}
