/*
 * Extends the shared base optional fields with ScaleIn and ScaleOut particle data IDs for the
 * ScaleToWorldSpace updater, which IParticleDataUpdater selects by that name.
 */
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Scene2D.Particles;

internal sealed class ParticleScaleToWorldSpace : BaseParticleDataUpdater
{
	public static readonly ParticleScaleToWorldSpace Instance = new();

	public override string Name => "ScaleToWorldSpace";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Copies BaseOptional into a new dictionary first. A key already present there would make Add
	/// throw when the class loads.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "ScaleIn", ParticleDataID.Instance },
			{ "ScaleOut", ParticleDataID.Instance }
		});
}
