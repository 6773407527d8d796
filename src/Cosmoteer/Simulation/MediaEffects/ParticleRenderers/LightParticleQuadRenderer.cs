/*
 * Registers the particle quad renderer named LightQuadRenderer. It overrides only Name, so its
 * settings tables are those of StandardParticleQuadRenderer.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Renderers;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleRenderers
{
    internal sealed class LightParticleQuadRenderer : StandardParticleQuadRenderer
    {
        public static readonly LightParticleQuadRenderer Instance = new LightParticleQuadRenderer();

        public override string Name => "LightQuadRenderer";

        public LightParticleQuadRenderer()
        {

        }
    }
}
