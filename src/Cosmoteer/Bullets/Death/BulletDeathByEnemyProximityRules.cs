/*
 * Validates the death-by-enemy-proximity component across three tables. Interval, Range and
 * StartDelay are required, with Interval checked as ModifiableTime and the other two as
 * ModifiableFloat. DetectsBullets is optional but not in the nullable table, while DetectsShips,
 * the accumulate threshold and rates, and OutputFactorRange join the inherited OnDeath and
 * FactorEffectsWith there.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathByEnemyProximityRules : BaseBulletDeathRules
{
	public static readonly BulletDeathByEnemyProximityRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "Interval", ModifiableTime.Instance },
			{ "Range", ModifiableFloat.Instance },
			{ "StartDelay", ModifiableFloat.Instance }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>
		{
			{ "DetectsBullets", BasicType.Bool }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "AccumulateThreshold", ModifiableFloat.Instance },
			{ "AccumulateRate", ModifiableFloat.Instance },
			{ "DeaccumulateRate", ModifiableFloat.Instance },
			{ "DetectsShips", BasicType.Bool },
			{ "DetectsBulletCategories", BasicType.Array(ID<BulletTargetableRules>.Instance) },
			{ "OutputFactorRange", Range.Instance(BasicType.Float) }
		});

	public override string Name => "DeathByEnemyProximity";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
