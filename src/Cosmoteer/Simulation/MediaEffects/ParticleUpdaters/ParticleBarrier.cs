/*
 * Schema for the "Barrier" updater: on top of the base optional nodes it accepts two input nodes,
 * BarrierIDIn and LocationIn, each validated by ParticleDataID.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleBarrier : BaseParticleDataUpdater
{
    public static readonly ParticleBarrier Instance = new();
    
	public override string Name => "Barrier";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "BarrierIDIn", ParticleDataID.Instance },
			{ "LocationIn", ParticleDataID.Instance }
		});
	
	/// <summary>
	/// Overrides the base hook so the extended set, not BaseOptional alone, is reported for this
	/// updater.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
