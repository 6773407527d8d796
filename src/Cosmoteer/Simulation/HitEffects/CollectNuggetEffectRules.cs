/*
 * Lists the four required keys and one optional key of a nugget-collection hit effect, each paired
 * with its value validator, and exposes them through the Leaf base's table properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class CollectNuggetEffectRules : HitEffectRules.Leaf
{
	public static readonly CollectNuggetEffectRules Instance = new CollectNuggetEffectRules();

	/// <summary>
	/// MoveCrewEffectRules has the same keys and validators, but its tables are separate objects,
	/// so editing one leaves the other unchanged.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "AccelerationOverDistance", Range.Instance(BasicType.Float) },
		{ "DampingOverDistance", Range.Instance(BasicType.Float) },
		{ "OverDistance", Range.Instance(BasicType.Float) },
		{ "DeliveryDistance", BasicType.Float }
	});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "DoorOpenDistance", BasicType.Float }
	});

	public override string Name => "CollectNugget";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
