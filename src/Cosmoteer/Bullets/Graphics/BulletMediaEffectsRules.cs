/*
 * Validates the media-effects bullet component, which requires a MediaEffects value checked by
 * MultiMediaEffectRules, takes Offset and Rotation as optional keys, and puts its scale and
 * factoring keys in the optional-nullable table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Graphics;

internal sealed class BulletMediaEffectsRules : BulletComponentRules.Leaf
{
	public static readonly BulletMediaEffectsRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "MediaEffects", MultiMediaEffectRules.Instance }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>
		{
			{ "Offset", Vector2.Instance },
			{ "Rotation", Direction.Instance }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>
		{
			{ "MediaEffectsScale", Ships.ModifiableValues.ModifiableFloat.Instance },
			{ "FactorEffectsWith", Data.ID<BulletComponentRules>.Instance },
			{ "FactorEffectsExponent", BasicType.Float }
		});

	public override string Name => "MediaEffects";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
