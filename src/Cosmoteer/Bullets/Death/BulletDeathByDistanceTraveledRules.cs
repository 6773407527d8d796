/*
 * Validates the death-by-distance-traveled component; Distance is checked by Range.Instance over
 * ModifiableFloat.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathByDistanceTraveledRules : BaseBulletDeathRules
{
	public static readonly BulletDeathByDistanceTraveledRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "Distance", Range.Instance(ModifiableFloat.Instance) },
			{ "HasTarget", BasicType.Bool }
		});

	public override string Name => "DeathByDistanceTraveled";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
