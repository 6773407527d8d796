/*
 * Schema for the "AlternatingConstVector2" particle updater: the base optional nodes plus two
 * Vector2 nodes, Vector2A and Vector2B.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleAlternatingConstVector2 : BaseParticleDataUpdater
{
    public static readonly ParticleAlternatingConstVector2 Instance = new();
    
	public override string Name => "AlternatingConstVector2";
	
	/// <summary>
	/// Built by copying BaseOptional and then adding entries, so a key already in the base set
	/// would make Dictionary.Add throw when the class initializes.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "Vector2A", Vector2.Instance },
			{ "Vector2B", Vector2.Instance }
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
