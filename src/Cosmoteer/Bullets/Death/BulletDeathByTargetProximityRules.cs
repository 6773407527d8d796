/*
 * Validates the death-by-target-proximity component, adding one Proximity key, checked as
 * ModifiableFloat, to a copy of the inherited optional-nullable table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathByTargetProximityRules : BaseBulletDeathRules
{
	public static readonly BulletDeathByTargetProximityRules Instance = new();

	/// <summary>
	/// A key that duplicates a base entry would make Add throw while the type initializes.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "Proximity", ModifiableFloat.Instance }
		});

	public override string Name => "DeathByTargetProximity";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
