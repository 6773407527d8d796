/*
 * Schema for the "SetBulletBarrierID" updater, adding one BarrierIDOut data-ID node to the base
 * optional nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleSetBulletBarrierID : BaseParticleDataUpdater
{
    public static readonly ParticleSetBulletBarrierID Instance = new();
    
	public override string Name => "SetBulletBarrierID";
	
	/// <summary>
	/// BarrierIDOut shares its base name with the BarrierIDIn node of the Barrier updater schema.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "BarrierIDOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
