/*
 * Field table for RotateVectorRandom. It holds the base fields, VectorIn and VectorOut checked by
 * ParticleDataID, Rotation as a Range built over Angle, and Origin as a Vector2.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleRotateVectorRandom : BaseParticleDataUpdater
{
	public static readonly ParticleRotateVectorRandom Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["VectorIn"] = ParticleDataID.Instance,
			["VectorOut"] = ParticleDataID.Instance,
			["Rotation"] = Range.Instance(Angle.Instance),
			["Origin"] = Vector2.Instance,
		}
	);

	public override string Name => "RotateVectorRandom";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
