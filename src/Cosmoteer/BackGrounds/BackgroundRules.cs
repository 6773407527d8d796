/*
 * Validates the top-level background block, with every key in the required table. Styles nests
 * BackgroundStyleRules, which in turn nests BackgroundObjectRules through its Objects array.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.BackGrounds;

/// <summary>
/// Derives from GroupValidatable rather than NullableGroupValidatable and overrides no optional
/// table.
/// </summary>
internal sealed class BackgroundRules : GroupValidatable
{
	public static readonly BackgroundRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "Styles", BasicType.Array(BackgroundStyleRules.Instance) },
			{ "AtlasTextureParams", AtlasTextureParams.Instance },
			{ "ShroudMaterial", Material.Instance },
			{ "SightMaskScale", BasicType.Float },
			{ "SightMaskEdgeSize", BasicType.Float },
			{ "StaticBackgroundTextureSize", IntVector2.Instance }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	public override string Name => "Background";
}
