/*
 * Schema for the "EndPointFromCustomShape" updater, whose one extra optional node, LocationOut, is
 * validated by ParticleDataID.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleEndPointFromCustomShape : BaseParticleDataUpdater
{
    public static readonly ParticleEndPointFromCustomShape Instance = new();
    
	public override string Name => "EndPointFromCustomShape";
	
	/// <summary>
	/// Same node set as LocationFromCustomShape and LocationFromSource; only the reported Name
	/// differs among the three.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
