/*
 * Validates one entry of the background Styles array, splitting its keys across three tables that
 * the base type reads through RequiredNodes, OptionalNodes and OptionalNullableNodes. Each element
 * of Objects goes on to BackgroundObjectRules, and StaticBackgroundTexture is checked by
 * TextureGenerator.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Textures;

namespace ObjectText.Analyzer.Cosmoteer.BackGrounds;

internal sealed class BackgroundStyleRules : NullableGroupValidatable
{
	public static readonly BackgroundStyleRules Instance = new();

	/// <summary>
	/// ReadOnlyDictionary wraps the new Dictionary without copying it, and no other reference to
	/// that Dictionary is kept, so the table can't change after initialization.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "ID", ID<BackgroundStyleRules>.Instance },
			{ "NameKey", KeyString.Instance },
			{ "InGameBackground", BasicType.Bool },
			{ "GlobalAmbientLight", Color.Instance },
			{ "GlobalDiffuseLight", Color.Instance },
			{ "GlobalMinDiffuseLight", Color.Instance },
			{ "GlobalSpecularLight", Color.Instance },
			{ "RegionSize", Vector2.Instance },
			{ "NearPlaneDistance", BasicType.Float },
			{ "FarPlaneDistance", BasicType.Float },
			{ "Material", Material.Instance },
			{ "Objects", BasicType.Array(BackgroundObjectRules.Instance) }
		});

	/// <summary>
	/// IsDefault is the only optional key; it sits in OptionalNodes, apart from the nullable table
	/// that holds BaseColor and StaticBackgroundTexture.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>
		{
			{ "IsDefault", BasicType.Bool }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _nullable =
		new(new Dictionary<string, Validatable>
		{
			{ "BaseColor", Color.Instance },
			{ "StaticBackgroundTexture", TextureGenerator.Instance }
		});

	public override string Name => "BackgroundStyle";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _nullable;
}
