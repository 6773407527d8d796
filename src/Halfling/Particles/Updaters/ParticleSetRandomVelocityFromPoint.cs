/*
 * Field table for SetRandomVelocityFromPoint. It holds the base fields, LocationIn and VelocityOut
 * checked by ParticleDataID, Speed as a Range over floats, AwayFromPoint as a Vector2, and a
 * ConvertPointToWorldSpace flag.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleSetRandomVelocityFromPoint : BaseParticleDataUpdater
{
	public static readonly ParticleSetRandomVelocityFromPoint Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["LocationIn"] = ParticleDataID.Instance,
			["VelocityOut"] = ParticleDataID.Instance,
			["Speed"] = Range.Instance(BasicType.Float),
			["AwayFromPoint"] = Vector2.Instance,
			["ConvertPointToWorldSpace"] = BasicType.Bool,
		}
	);

	public override string Name => "SetRandomVelocityFromPoint";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
