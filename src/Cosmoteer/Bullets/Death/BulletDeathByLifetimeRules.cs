/*
 * Validates the death-by-lifetime component, adding Lifetime, a Range.Instance over
 * ModifiableFloat, and HasTarget to the inherited optional-nullable keys.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathByLifetimeRules : BaseBulletDeathRules
{
	public static readonly BulletDeathByLifetimeRules Instance = new();

	/// <summary>
	/// Built as a new Dictionary copied from BaseOptionalNullable, so the added keys leave the
	/// shared base table unchanged.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "Lifetime", Range.Instance(ModifiableFloat.Instance) },
			{ "HasTarget", BasicType.Bool }
		});

	public override string Name => "DeathByLifetime";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
