/*
 * Field table for the updater named Lerp. It holds the base fields, LerpIn and DataOut checked by
 * ParticleDataID, an Invert flag, and an entry under the empty key validated by FlexRange.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleLerp : BaseParticleDataUpdater
{
	public static readonly ParticleLerp Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["LerpIn"] = ParticleDataID.Instance,
			["DataOut"] = ParticleDataID.Instance,
			["Invert"] = BasicType.Bool,
			[""] = FlexRange.Instance,
		}
	);

	public override string Name => "Lerp";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
