/*
 * Declares the TargetSearch bullet component. It requires a modifiable time Interval, a modifiable
 * float Range, and an array of weapon target types in priority order. It also allows an optional
 * list of bullet target category IDs. No optional table is overridden.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using ObjectText.Nodes;
using System;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Targeting
{
	internal sealed class BulletTargetSearchRules : BulletComponentRules.Leaf
	{
		public override string Name => "TargetSearch";

		public static readonly BulletTargetSearchRules Instance = new();
		public BulletTargetSearchRules() { }

		/// <summary>
		/// Each element of TargetTypesByPriority is checked against the game's WeaponTargetType
		/// enum.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "Interval", ModifiableTime.Instance },
			{ "Range", ModifiableFloat.Instance },
			{ "TargetTypesByPriority", BasicType.Array(GameEnums.WeaponTargetType) }
		});
		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
		{
			{ "BulletTargetCategories", BasicType.Array(ID<BulletTargetableRules>.Instance) }
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
