/*
 * Schema for the "LocalBarrier" updater: the base optional nodes plus three data-ID inputs
 * (LocationIn, BarrierLocationIn, BarrierNormalIn) and a boolean InvertNormal flag.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleLocalBarrier : BaseParticleDataUpdater
{
    public static readonly ParticleLocalBarrier Instance = new();
    
	public override string Name => "LocalBarrier";
	
	/// <summary>
	/// Mixes validators in one table: data-ID nodes use ParticleDataID and plain settings use
	/// BasicType, so each key is checked by the validator paired with it.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationIn", ParticleDataID.Instance },
			{ "BarrierLocationIn", ParticleDataID.Instance },
			{ "BarrierNormalIn", ParticleDataID.Instance },
			{ "InvertNormal", BasicType.Bool },
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
