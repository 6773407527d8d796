/*
 * Field table for the updater named ColorRamp. It holds the base fields plus LerpIn and ColorOut
 * checked by ParticleDataID, an Invert flag, and Colors as an array with each element checked as a
 * Color.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleColorRamp : BaseParticleDataUpdater
{
	public static readonly ParticleColorRamp Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["LerpIn"] = ParticleDataID.Instance,
			["ColorOut"] = ParticleDataID.Instance,
			["Invert"] = BasicType.Bool,
			["Colors"] = BasicType.Array(Color.Instance),
		}
	);

	public override string Name => "ColorRamp";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
