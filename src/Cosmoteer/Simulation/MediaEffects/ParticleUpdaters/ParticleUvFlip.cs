/*
 * Schema for the "UvFlip" updater: the base optional nodes plus FlipXYIn and UvRectInOut, both
 * validated by ParticleDataID.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleUvFlip : BaseParticleDataUpdater
{
    public static readonly ParticleUvFlip Instance = new();
    
	public override string Name => "UvFlip";
	
	/// <summary>
	/// No plain-value settings here; both added keys name particle data, so every extra node is a
	/// ParticleDataID reference.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "FlipXYIn", ParticleDataID.Instance },
			{ "UvRectInOut", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
