/*
 * Schema for the "FpsCompensator" updater, which keeps two tables: optional nodes (the base set
 * plus LocationInOut, a CompensationMode enum Mode and a float Strength) and a separate
 * optional-nullable table holding only VelocityIn.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleFpsCompensator : BaseParticleDataUpdater
{
    public static readonly ParticleFpsCompensator Instance = new();
    
	public override string Name => "FpsCompensator";
	
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationInOut", ParticleDataID.Instance },
			{ "Mode", GameEnums.CompensationMode },
			{ "Strength", BasicType.Float },
		});
	/// <summary>
	/// Built from an empty dictionary, not BaseOptional, so the base nodes appear only in the
	/// optional table and VelocityIn is the only node in this nullable table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>
		{
			{ "VelocityIn", ParticleDataID.Instance },
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
};
