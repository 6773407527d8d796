/*
 * Shared base for renderer validators. It provides a table holding only the string field Name and
 * makes OptionalNullableNodes abstract again, so each subclass must supply its own table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Renderers;

internal abstract class BaseParticleRenderer : IParticleRenderer.Leaf
{
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(
		new Dictionary<string, Validatable> { ["Name"] = BasicType.String }
	);

	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
