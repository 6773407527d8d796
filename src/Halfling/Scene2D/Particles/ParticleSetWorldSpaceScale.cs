/*
 * Extends the base optional fields for SetWorldSpaceScale with a ScaleOut particle data ID and a
 * LocalScale given as a single float.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleSetWorldSpaceScale : BaseParticleDataUpdater
{
	public static readonly ParticleSetWorldSpaceScale Instance = new();

	public override string Name => "SetWorldSpaceScale";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary before adding the two keys. A duplicate of a key
	/// already present there would make Add throw at class load.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "ScaleOut", ParticleDataID.Instance },
			{ "LocalScale", BasicType.Float }
		});
}
