/*
 * Halo layer rules: the inherited texture-layer rules plus three optional float settings, with
 * every other table inherited unchanged.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;

internal sealed class PlanetHaloGeneratorLayerRules : PlanetTextureGeneratorLayerRules
{
	public static readonly PlanetHaloGeneratorLayerRules Instance = new();
	public override string Name => "HaloGenerator";
	/// <summary>
	/// BaseOptional is copied first and the new keys are then added. A key already present there
	/// would make Add throw while the type initializes.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "OuterThickness", BasicType.Float },
			{ "InnerThickness", BasicType.Float },
			{ "AnimateSpeed", BasicType.Float }
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
