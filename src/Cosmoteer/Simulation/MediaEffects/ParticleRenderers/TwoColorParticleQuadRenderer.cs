/*
 * Declares the settings of the TwoColorQuadRenderer particle renderer. Only the optional table
 * changes: it copies the standard quad renderer's optional set and adds Color2In, a particle-data
 * input. The required and optional-nullable tables are inherited unchanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Renderers;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleRenderers
{
    internal sealed class TwoColorParticleQuadRenderer : StandardParticleQuadRenderer
    {
        public static readonly TwoColorParticleQuadRenderer Instance = new TwoColorParticleQuadRenderer();

        /// <summary>
        /// Because this copies BaseOptional, every setting of the standard quad renderer stays
        /// valid, and Color2In must not already appear there.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(StandardParticleQuadRenderer.BaseOptional)
            {
                { "Color2In", ParticleDataID.Instance }
            });

        public override string Name => "TwoColorQuadRenderer";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public TwoColorParticleQuadRenderer()
        {

        }
    }
}
