/*
 * Schema for the "ConstructVector2" updater: the base optional nodes plus DataXIn and DataYIn, two
 * data-ID inputs named for the X and Y components.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleConstructVector2 : BaseParticleDataUpdater
{
    public static readonly ParticleConstructVector2 Instance = new();
    
	public override string Name => "ConstructVector2";
	
	/// <summary>
	/// The two new keys must differ from each other and from the base keys, since the collection
	/// initializer calls Add, which throws on a repeated key.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "DataXIn", ParticleDataID.Instance },
			{ "DataYIn", ParticleDataID.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
