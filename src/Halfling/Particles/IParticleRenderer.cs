/*
 * Validates a particle renderer entry by looking its type name up in a small case-insensitive
 * table and handing it to the matching renderer singleton.
 */
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleRenderers;
using ObjectText.Analyzer.Halfling.Particles.Renderers;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles;

internal sealed class IParticleRenderer : TypeValidatable
{
	public static readonly IParticleRenderer Instance = new();

	public override string Name => "IParticleRenderer";

	public IParticleRenderer() : base("Type") { }

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
	/// <summary>
	/// Keys are the names written in data, not the class names: "StandardQuadRenderer" reaches
	/// StandardParticleQuadRenderer, for example. Matching ignores case.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "StandardQuadRenderer", StandardParticleQuadRenderer.Instance },
			{ "TwoColorQuadRenderer", TwoColorParticleQuadRenderer.Instance },
			{ "LightningRenderer", ParticleLightningRenderer.Instance },
			{ "LitQuadRenderer", LitParticleQuadRenderer.Instance },
			{ "LightQuadRenderer", LightParticleQuadRenderer.Instance },
		});

	/// <summary>
	/// Only subclasses can construct this Leaf.
	/// </summary>
	internal abstract class Leaf : NullableGroupValidatable
	{
		protected Leaf() { }
	}
}
