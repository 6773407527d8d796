/*
 * Declares the Targetable bullet component on top of BaseBulletDeathRules. It requires a
 * modifiable integer Health. Its nullable table extends the inherited base table with a target
 * category, explosive damage absorption and per-damage-type resistances.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Bullets.Death;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using System;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;

internal sealed class BulletTargetableRules : BaseBulletDeathRules
{
	public override string Name => "Targetable";

	public static readonly BulletTargetableRules Instance = new();
	public BulletTargetableRules() { }

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Health", ModifiableInt.Instance }
	});
	/// <summary>
	/// The inherited BaseOptionalNullable entries are copied first and the new keys are added after
	/// them. If one of these keys already existed in the base table, Dictionary.Add would throw
	/// while the type initializes.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
	{
		{ "TargetCategory", ID<BulletTargetableRules>.Instance },
		{ "ExplosiveDamageAbsorption", ModifiableFloat.Instance },
		{ "DamageResistances", BasicType.Dictionary(ID<DamageType>.Instance, Range.Instance(BasicType.Float)) }
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
