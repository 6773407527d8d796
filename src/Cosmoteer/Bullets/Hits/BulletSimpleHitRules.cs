/*
 * Declares the rules for the SimpleHit bullet component. They are a narrower form of the
 * PenetratingHit tables, with no penetration amounts, factors or penetrating-event blocks. They
 * add IgnoreStructureUnlessTargeted. The Leaf base class reads the three tables through the
 * overrides, and no custom Validate is declared.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Hits;

internal sealed class BulletSimpleHitRules : BulletComponentRules.Leaf
{
	public override string Name => "SimpleHit";

	public static readonly BulletSimpleHitRules Instance = new();
	public BulletSimpleHitRules() { }

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "PenetratesBullets", BasicType.Bool },
		{ "PenetratesCrew", BasicType.Bool },
		{ "HitsFriendlyStructure", BasicType.Bool }
	});
	/// <summary>
	/// Collision filters and a HitRules block for each kind of target hit. FactorEffectsWith must
	/// name a bullet component ID.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
	{
		{ "NonFriendlyShipLowCollisions", BasicType.Bool },
		{ "NonFriendlyShipHighCollisions", BasicType.Bool },
		{ "SourcePartCollisionDelay", Time.Instance },
		{ "ShieldCollisions", EffectFilter.Instance },
		{ "BulletCollisions", EffectFilter.Instance },
		{ "CrewCollisions", EffectFilter.Instance },
		{ "FactorEffectsWith", ID<BulletComponentRules>.Instance },
		{ "HitOperational", HitRules.Instance },
		{ "HitStructural", HitRules.Instance },
		{ "HitShield", HitRules.Instance },
		{ "HitFriendly", HitRules.Instance },
		{ "HitBullet", HitRules.Instance },
		{ "HitCrew", HitRules.Instance },
		{ "IgnoreStructureUnlessTargeted", BasicType.Bool },
	});
	/// <summary>
	/// These are the same two alternative key groups as in the PenetratingHit rules, each with one
	/// Bool validator per key at the matching index, written here with collection-expression
	/// syntax.
	/// </summary>
	private static readonly (string[] Keys, Validatable[] Instances)[] _optionalNullableAlternativePairs =
	[
		(["FriendlyShipLowCollisions", "SourceShipLowCollisions"], [BasicType.Bool, BasicType.Bool]),
		(["FriendlyShipHighCollisions", "SourceShipHighCollisions"], [BasicType.Bool, BasicType.Bool])
	];

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	protected override (string[], Validatable[])[] OptionalNullableAlternativePairs => _optionalNullableAlternativePairs;
}
