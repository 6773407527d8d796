/*
 * Validates the death-by-speed component: RelativeToFrameOfReference is an optional bool, while
 * MinSpeed and MaxSpeed are separate ModifiableFloat entries in the optional-nullable table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathBySpeedRules : BaseBulletDeathRules
{
	public static readonly BulletDeathBySpeedRules Instance = new();

	/// <summary>
	/// OptionalNodes holds only this key; the inherited keys stay in the nullable table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>
		{
			{ "RelativeToFrameOfReference", BasicType.Bool }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "MinSpeed", ModifiableFloat.Instance },
			{ "MaxSpeed", ModifiableFloat.Instance }
		});

	public override string Name => "DeathBySpeed";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
