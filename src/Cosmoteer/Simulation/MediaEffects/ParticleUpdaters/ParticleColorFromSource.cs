/*
 * Schema for the "ColorFromSource" updater, whose only addition to the base optional nodes is
 * ColorOut, validated by ParticleDataID.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleColorFromSource : BaseParticleDataUpdater
{
    public static readonly ParticleColorFromSource Instance = new();
    
	public override string Name => "ColorFromSource";
	
	/// <summary>
	/// Entries are merged with BaseOptional at type initialization: a duplicate key makes
	/// Dictionary.Add throw, failing the static initializer.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "ColorOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
