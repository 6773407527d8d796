/*
 * Schema for the "GetHitNormal" updater, extending the base optional nodes with HitNormalOut, a
 * ParticleDataID node.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleGetHitNormal : BaseParticleDataUpdater
{
    public static readonly ParticleGetHitNormal Instance = new();
    
	public override string Name => "GetHitNormal";
	
	/// <summary>
	/// Static readonly and wrapped once, so every access to OptionalNodes returns this same
	/// dictionary instance.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "HitNormalOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
