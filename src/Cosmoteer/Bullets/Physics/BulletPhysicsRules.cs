/*
 * Holds the optional and nullable node tables shared by the physics shape components. It forces
 * each subclass to state which optional tables it uses, so a new shape cannot silently fall back
 * to the base class tables.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Misc;
using System;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Physics
{
	internal abstract class BulletPhysicsRules : BulletComponentRules.Leaf
	{
		/// <summary>
		/// Protected and static, so every shape subclass returns this same dictionary when it opts
		/// into the shared defaults.
		/// </summary>
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>
		{
			{ "CollidesWithBullets", BasicType.Bool }
		});
		protected static readonly ReadOnlyDictionary<string, Validatable> BaseNullableOptional = new(new Dictionary<string, Validatable>()
		{
			{ "LinearDamping", ModifiableFloat.Instance },
			{ "AngularDamping", ModifiableFloat.Instance },
			{ "FrameOfReferenceDuration", ModifiableTime.Instance },
			{ "RandomExtraSpeed", Range.Instance(ModifiableFloat.Instance) }
		});

		/// <summary>
		/// Re-declaring these as abstract removes any inherited implementation, so each concrete
		/// shape must override both. Box and circle both return the shared tables above.
		/// </summary>
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
		protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
	}
}
