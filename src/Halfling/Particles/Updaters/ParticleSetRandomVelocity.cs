/*
 * Field table for SetRandomVelocity. It holds the base fields, VelocityOut checked by
 * ParticleDataID, Speed as a Range over floats, and Direction as a Range over Angle values.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleSetRandomVelocity : BaseParticleDataUpdater
{
	public static readonly ParticleSetRandomVelocity Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["VelocityOut"] = ParticleDataID.Instance,
			["Speed"] = Range.Instance(BasicType.Float),
			["Direction"] = Range.Instance(Angle.Instance),
		}
	);

	public override string Name => "SetRandomVelocity";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
