/*
 * Validation schema for a colorblind preset: a name key plus four Color fields for the player,
 * enemy, ally and neutral colors. All five are required and exposed through RequiredNodes, and no
 * optional set is overridden.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class ColorblindPreset : GroupValidatable
{
	public static readonly ColorblindPreset Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "NameKey", KeyString.Instance },
		{ "PlayerColor", Color.Instance },
		{ "EnemyColor", Color.Instance },
		{ "AllyColor", Color.Instance },
		{ "NeutralColor", Color.Instance },
	});

	public override string Name => "ColorblindPreset";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
