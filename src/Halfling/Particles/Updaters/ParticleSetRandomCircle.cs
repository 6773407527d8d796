/*
 * Field table for SetRandomCircle. It holds the base fields, LocationOut checked by
 * ParticleDataID, a Circle value, and a Perimeter flag that is validated only as a bool.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleSetRandomCircle : BaseParticleDataUpdater
{
	public static readonly ParticleSetRandomCircle Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["LocationOut"] = ParticleDataID.Instance,
			["Circle"] = Circle.Instance,
			["Perimeter"] = BasicType.Bool,
		}
	);

	public override string Name => "SetRandomCircle";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
