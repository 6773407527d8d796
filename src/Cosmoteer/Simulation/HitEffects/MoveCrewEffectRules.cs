/*
 * Declares the keys of a crew-moving hit effect: three float ranges and a delivery distance are
 * required, and a door opening distance is optional.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;

internal sealed class MoveCrewEffectRules : HitEffectRules.Leaf
{
	public static readonly MoveCrewEffectRules Instance = new MoveCrewEffectRules();

	/// <summary>
	/// Range.Instance wraps BasicType.Float for each of the three distance-related range keys; the
	/// table matches CollectNuggetEffectRules entry for entry.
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

	public override string Name => "MoveCrew";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
