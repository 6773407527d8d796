/*
 * Declares the settings of the WorldScaleFromPartSize particle data updater. Its optional table
 * copies the base updater's set and adds an output scale ID, a float scale factor and inflate
 * amount, a part-rect type, and a flag for using the minimum dimension. Only OptionalNodes is
 * overridden.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters
{
    internal sealed class ParticleWorldScaleFromPartSize : BaseParticleDataUpdater
    {
        public static readonly ParticleWorldScaleFromPartSize Instance = new ParticleWorldScaleFromPartSize();

        /// <summary>
        /// ScaleFactor and Inflate are plain BasicType.Float values, not modifiable ones. Five
        /// names are added on top of BaseOptional, and none may repeat a name already in it.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
            {
                { "ScaleOut", ParticleDataID.Instance },
                { "ScaleFactor", BasicType.Float },
                { "Inflate", BasicType.Float },
                { "RectType", GameEnums.PartRectType },
                { "UseMinDimension", BasicType.Bool }
            });

        public override string Name => "WorldScaleFromPartSize";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public ParticleWorldScaleFromPartSize()
        {

        }
    }
}
