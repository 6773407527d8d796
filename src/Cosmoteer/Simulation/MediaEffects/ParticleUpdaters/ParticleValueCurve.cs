/*
 * Schema for the "ValueCurve" updater: the base optional nodes plus float MinValue and MaxValue,
 * data-ID nodes LerpIn and CurveOut, a bool Invert and a Points list.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleValueCurve : BaseParticleDataUpdater
{
    public static readonly ParticleValueCurve Instance = new();
    
	public override string Name => "ValueCurve";
	
	/// <summary>
	/// Points is validated by BasicType.Array wrapping BasicType.Float, so it expects a float array
	/// rather than a single float.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "MinValue", BasicType.Float },
			{ "MaxValue", BasicType.Float },
			{ "LerpIn", ParticleDataID.Instance },
			{ "CurveOut", ParticleDataID.Instance },
			{ "Invert", BasicType.Bool },
			{ "Points", BasicType.Array(BasicType.Float) }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
