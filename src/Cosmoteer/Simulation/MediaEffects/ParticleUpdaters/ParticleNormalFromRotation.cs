/*
 * Schema for the updater reported as "ParticleNormalFromRotation": the base optional nodes plus
 * RotationIn and NormalOut, both ParticleDataID nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleNormalFromRotation : BaseParticleDataUpdater
{
    public static readonly ParticleNormalFromRotation Instance = new();
    
	public override string Name => "ParticleNormalFromRotation";
	
	/// <summary>
	/// Mirror of ParticleRotationFromNormal's table with input and output swapped: there the nodes
	/// are NormalIn and RotationOut.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "RotationIn", ParticleDataID.Instance },
			{ "NormalOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
