/*
 * Schema for the "RandomRotationByIndex" updater, adding a RotationInOut data-ID node and a
 * SafetyMargin setting to the base optional nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleRandomRotationByIndex : BaseParticleDataUpdater
{
    public static readonly ParticleRandomRotationByIndex Instance = new();
    
	public override string Name => "RandomRotationByIndex";
	
	/// <summary>
	/// SafetyMargin is checked by the Angle validator rather than BasicType.Float, so it goes
	/// through whatever angle format that validator accepts.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "RotationInOut", ParticleDataID.Instance },
			{ "SafetyMargin", Angle.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
