/*
 * Declares the settings of the LitQuadRenderer particle renderer. NormalsShader is required; the
 * optional table adds LightNormalIn to the standard quad renderer's optional set, and the
 * optional-nullable table adds DiffuseShader to the standard nullable set. All three properties
 * are overridden to return these tables.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Renderers;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleRenderers
{
    internal sealed class LitParticleQuadRenderer : StandardParticleQuadRenderer
    {
        public static readonly LitParticleQuadRenderer Instance = new LitParticleQuadRenderer();

        public override string Name => "LitQuadRenderer";

        /// <summary>
        /// Replaces the inherited required set outright rather than extending it, so NormalsShader
        /// is the only required setting.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
            new Dictionary<string, Validatable>()
            {
                { "NormalsShader", Shader.Instance }
            });

        /// <summary>
        /// Copying StandardParticleQuadRenderer.BaseOptional keeps every standard setting valid
        /// here. A name already in that set would make Add throw during type initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>(StandardParticleQuadRenderer.BaseOptional)
            {
                { "LightNormalIn", ParticleDataID.Instance }
            });

        /// <summary>
        /// DiffuseShader goes in the nullable table, separate from the plain optional one.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new (
            new Dictionary<string, Validatable>(StandardParticleQuadRenderer.BaseOptionalNullable)
            {
                { "DiffuseShader", Shader.Instance },
            });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

        public LitParticleQuadRenderer()
        {

        }
    }
}
