/*
 * Field table for SetRandom. It holds the base fields, DataOut checked by ParticleDataID, and an
 * empty-key entry validated by FlexRange, which takes its value type from a ValueType field.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleSetRandom : BaseParticleDataUpdater
{
	public static readonly ParticleSetRandom Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["DataOut"] = ParticleDataID.Instance,
			[""] = FlexRange.Instance,
		}
	);

	public override string Name => "SetRandom";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
