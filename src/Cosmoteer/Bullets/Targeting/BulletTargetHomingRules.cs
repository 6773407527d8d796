/*
 * Declares the TargetHoming bullet component. It requires a TurnVelocity given as a modifiable
 * angle. Its optional entries cover steering flags, a float avoidance raycast distance, velocity
 * compensation and which obstacles to avoid. The nullable table adds a modifiable Delay and two
 * more avoidance flags. All checking comes from the Leaf base class reading these tables.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;

internal sealed class BulletTargetHomingRules : BulletComponentRules.Leaf
{
	public override string Name => "TargetHoming";

	public static readonly BulletTargetHomingRules Instance = new();
	public BulletTargetHomingRules() { }

	/// <summary>
	/// TurnVelocity is the only required key. A component without it is reported by the base class
	/// check of required nodes.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "TurnVelocity", ModifiableAngle.Instance }
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "ModifiesLinearVelocity", BasicType.Bool },
		{ "AvoidanceRaycastDistance", BasicType.Float },
		{ "TargetLeadPrediction", BasicType.Bool },
		{ "VelocityCompensation", BasicType.Float },
		{ "AvoidsEnemies", BasicType.Bool },
		{ "AvoidsJunk", BasicType.Bool },
		{ "AvoidsStructural", BasicType.Bool },
	});
	/// <summary>
	/// AvoidsFriendlies and AvoidsOperational are kept here instead of in the optional table with
	/// the other Avoids flags, so they are checked under the nullable rules.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
	{
		{ "Delay", ModifiableTime.Instance },
		{ "AvoidsFriendlies", BasicType.Bool },
		{ "AvoidsOperational", BasicType.Bool },
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
