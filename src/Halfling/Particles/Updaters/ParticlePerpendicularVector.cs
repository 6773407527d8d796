/*
 * Field table for the updater named PerpendicularVector. It holds the base fields plus VectorIn
 * and VectorOut, both checked by the same ParticleDataID validator, and adds no field that takes a
 * literal value.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticlePerpendicularVector : BaseParticleDataUpdater
{
	public static readonly ParticlePerpendicularVector Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["VectorIn"] = ParticleDataID.Instance,
			["VectorOut"] = ParticleDataID.Instance,
		}
	);

	public override string Name => "PerpendicularVector";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
