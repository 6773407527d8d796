/*
 * Schema for the "OffsetByIndex" updater: the base optional nodes plus DataInOut and IndexIn
 * data-ID nodes, a float Offset and an integer Modulus.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleOffsetByIndex : BaseParticleDataUpdater
{
    public static readonly ParticleOffsetByIndex Instance = new();
    
	public override string Name => "OffsetByIndex";
	
	/// <summary>
	/// Offset is validated as BasicType.Float but Modulus as BasicType.Int, so the two settings are
	/// checked against different numeric types.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "DataInOut", ParticleDataID.Instance },
			{ "IndexIn", ParticleDataID.Instance },
			{ "Offset", BasicType.Float },
			{ "Modulus", BasicType.Int }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
