/*
 * Schema for the "LocationFromPartRect" updater: the base optional nodes plus a LocationOut
 * data-ID output, a RectType from the PartRectType enum, a float Inflate and three boolean
 * switches.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Halfling.Particles.Updaters;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleLocationFromPartRect : BaseParticleDataUpdater
{
    public static readonly ParticleLocationFromPartRect Instance = new();
    
	public override string Name => "LocationFromPartRect";
	
	/// <summary>
	/// Only LocationOut refers to particle data; the other five entries are settings validated by
	/// GameEnums.PartRectType or BasicType, e.g. Inflate is checked as a float and
	/// RotateByDirection as a bool.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BaseParticleDataUpdater.BaseOptional)
		{
			{ "LocationOut", ParticleDataID.Instance },
			{ "RectType", GameEnums.PartRectType },
			{ "Inflate", BasicType.Float },
			{ "RestrictToPartColliders", BasicType.Bool },
			{ "SubtractPartCenter", BasicType.Bool },
			{ "RotateByDirection", BasicType.Bool },
		});
	
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
};
