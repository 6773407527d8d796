/*
 * Validates the death-by-predicted-target-distance component, whose only key beyond the inherited
 * OnDeath and FactorEffectsWith is RandomOffset, a Range.Instance over ModifiableFloat.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathByPredictedTargetDistanceRules : BaseBulletDeathRules
{
	public static readonly BulletDeathByPredictedTargetDistanceRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "RandomOffset", Range.Instance(ModifiableFloat.Instance) }
		});

	/// <summary>
	/// No required or optional table is overridden here; every key this class names is in the
	/// nullable table.
	/// </summary>
	public override string Name => "DeathByPredictedTargetDistance";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
