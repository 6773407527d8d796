/*
 * Declares the ProximityAcceleration bullet component. It requires a modifiable float Range and
 * Acceleration, and allows flags choosing what the bullet accelerates toward. The nullable table
 * also accepts a float Falloff and a list of bullet target categories. Each entry in that list
 * must be an ID of the kind that BulletTargetableRules validates.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using System;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Physics
{
	internal sealed class BulletProximityAccelerationRules : BulletComponentRules.Leaf
	{
		public override string Name => "ProximityAcceleration";

		public static readonly BulletProximityAccelerationRules Instance = new();
		public BulletProximityAccelerationRules() { }

		/// <summary>
		/// Both values are modifiable floats, so either can take whatever forms ModifiableFloat
		/// accepts.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "Range", ModifiableFloat.Instance },
			{ "Acceleration", ModifiableFloat.Instance }
		});
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "AccelerateTowardsBullets", BasicType.Bool },
			{ "AccelerateTowardsFriendlies", BasicType.Bool }
		});
		/// <summary>
		/// AccelerateTowardsBulletCategories shares its ID kind with TargetCategory in the
		/// Targetable rules and with BulletTargetCategories in the TargetSearch rules.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
		{
			{ "Falloff", BasicType.Float },
			{ "AccelerateTowardsShips", BasicType.Bool },
			{ "AccelerateTowardsBulletCategories", BasicType.Array(ID<BulletTargetableRules>.Instance) },
			{ "AccelerateTowardsEnemies", BasicType.Bool }
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
