/*
 * Declares the rules for the PenetratingHit bullet component as static tables that the Leaf base
 * class reads through the overrides at the end. The tables cover plain flags, nullable settings
 * and two groups of alternative keys. The nullable settings include penetration amounts,
 * per-category factors, collision filters, and a HitRules block for each hit, penetrating and
 * finished-penetrating event. No Validate override is declared, so the tables are all this class
 * adds to the base checks.
 */
using ObjectText.Analyzer.Cosmoteer.Bullets.Death;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Hits
{
	internal sealed class BulletPenetratingHitRules : BulletComponentRules.Leaf
	{
		public override string Name => "PenetratingHit";

		public static readonly BulletPenetratingHitRules Instance = new();
		public BulletPenetratingHitRules() { }

		/// <summary>
		/// Plain boolean switches. PenetratesFriendlies and CalculateWorldHitNormals appear here
		/// but not in the SimpleHit rules.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "PenetratesFriendlies", BasicType.Bool },
			{ "PenetratesBullets", BasicType.Bool },
			{ "PenetratesCrew", BasicType.Bool },
			{ "HitsFriendlyStructure", BasicType.Bool },
			{ "CalculateWorldHitNormals", BasicType.Bool }
		});
		/// <summary>
		/// PartCategoryPenetrationFactors maps part category IDs to floats. FactorEffectsWith must
		/// name a bullet component ID. Each Hit*, Penetrating* and FinishedPenetrating* entry is
		/// checked as a full HitRules block.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
		{
			{ "Penetration", ModifiableFloat.Instance },
			{ "PenetrationSpeed", ModifiableFloat.Instance },
			{ "PenetratesOperational", BasicType.Bool },
			{ "PenetratesStructural", BasicType.Bool },
			{ "PenetratesShields", BasicType.Bool },
			{ "PartCategoryPenetrationFactors", BasicType.Dictionary(ID<PartCategory>.Instance, BasicType.Float) },
			{ "OperationalPenetrationFactor", BasicType.Float },
			{ "StructuralPenetrationFactor", BasicType.Float },
			{ "ShieldPenetrationFactor", BasicType.Float },
			{ "NonFriendlyShipLowCollisions", BasicType.Bool },
			{ "NonFriendlyShipHighCollisions", BasicType.Bool },
			{ "SourcePartCollisionDelay", Time.Instance },
			{ "ShieldCollisions", EffectFilter.Instance },
			{ "BulletCollisions", EffectFilter.Instance },
			{ "CrewCollisions", EffectFilter.Instance },
			{ "FactorEffectsWith", ID<BulletComponentRules>.Instance },
			{ "HitOperational", HitRules.Instance },
			{ "HitStructural", HitRules.Instance },
			{ "PenetratingOperational", HitRules.Instance },
			{ "PenetratingStructural", HitRules.Instance },
			{ "FinishedPenetratingOperational", HitRules.Instance },
			{ "FinishedPenetratingStructural", HitRules.Instance },
			{ "HitShield", HitRules.Instance },
			{ "HitFriendly", HitRules.Instance },
			{ "HitBullet", HitRules.Instance },
			{ "HitCrew", HitRules.Instance },
		});
		/// <summary>
		/// Each tuple lists keys that stand in for one another, with the validator for each key at
		/// the same index, so both arrays must stay the same length. For example,
		/// FriendlyShipLowCollisions and SourceShipLowCollisions are each checked as a Bool.
		/// </summary>
		private static readonly (string[] Keys, Validatable[] Instances)[] _optionalNullableAlternativePairs = new (string[], Validatable[])[]
		{
			(["FriendlyShipLowCollisions", "SourceShipLowCollisions"], [BasicType.Bool, BasicType.Bool]),
			(["FriendlyShipHighCollisions", "SourceShipHighCollisions"], [BasicType.Bool, BasicType.Bool])
		};

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
		/// <summary>
		/// This property has no setter and exposes the static array itself, so the tuples are
		/// shared by all instances.
		/// </summary>
		protected override (string[], Validatable[])[] OptionalNullableAlternativePairs => _optionalNullableAlternativePairs;
	}
}
