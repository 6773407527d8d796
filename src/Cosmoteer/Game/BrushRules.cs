/*
 * Describes the node set of a Brush definition for validation. Fixed tables pair each field name
 * with the validator for its value. The overrides hand those tables to the
 * NullableGroupValidatable base as the required and optional-nullable sets, and one shared
 * Instance serves every lookup.
 */
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game;
using static ObjectText.Analyzer.BasicType;

internal sealed class BrushRules : NullableGroupValidatable
{
	public static readonly BrushRules Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "ID", String },
		{ "", TileBrush.Instance },
		{ "NameKey", KeyString.Instance },
		{ "Icon", Sprite.Instance },
	});
	/// <summary>
	/// DefaultEditorHotkey accepts an array of ViKey values rather than a single key.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>()
	{
		{ "IconNameKey", KeyString.Instance },
		{ "TipKey", KeyString.Instance },
		{ "DefaultEditorHotkey", Array(GameEnums.ViKey) },
	});
	public override string Name => "Brush";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
