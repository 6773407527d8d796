/*
 * Declares the Acceleration bullet component. It requires a range of modifiable floats for
 * Acceleration and allows a Direction checked against the game's AccelerationDirection enum. It
 * also allows a nullable AccelerationOverTime given as a range of modifiable times.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using System;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Physics
{
	internal sealed class BulletAccelerationRules : BulletComponentRules.Leaf
	{
		public override string Name => "Acceleration";

		public static readonly BulletAccelerationRules Instance = new();
		public BulletAccelerationRules() { }

		/// <summary>
		/// A component with no Acceleration entry is reported by the base class check of required
		/// nodes.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "Acceleration", Range.Instance(ModifiableFloat.Instance) }
		});
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
		{
			{ "Direction", GameEnums.AccelerationDirection }
		});
		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
		{
			{ "AccelerationOverTime", Range.Instance(ModifiableTime.Instance) }
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
