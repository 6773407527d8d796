/*
 * Declares the DamagePool bullet component, whose only rule is that a Damage entry holding a
 * modifiable integer must be present. The checking itself is left to the Leaf base class.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Hits;

internal sealed class BulletDamagePoolRules : BulletComponentRules.Leaf
{
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	public override string Name => "DamagePool";

	public static readonly BulletDamagePoolRules Instance = new();
	public BulletDamagePoolRules() { }

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Damage", ModifiableInt.Instance }
	});
}
