/*
 * Validates the death-by-damage-pool component, which requires a DamagePool key holding a
 * BulletComponentRules ID.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Death;

internal sealed class BulletDeathByDamagePoolRules : BaseBulletDeathRules
{
	public static readonly BulletDeathByDamagePoolRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "DamagePool", ID<BulletComponentRules>.Instance }
		});

	public override string Name => "DeathByDamagePool";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	/// <summary>
	/// Returns the shared base table itself rather than a copy, since this class adds no
	/// optional-nullable keys of its own.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
}
