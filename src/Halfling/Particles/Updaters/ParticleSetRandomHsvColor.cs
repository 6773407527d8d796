/*
 * Field table for SetRandomHsvColor. It holds the base fields, ColorOut checked by ParticleDataID,
 * and four Range fields for hue, saturation, value and alpha. Each of the four comes from its own
 * Range.Instance call over BasicType.Float.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleSetRandomHsvColor : BaseParticleDataUpdater
{
	public static readonly ParticleSetRandomHsvColor Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["ColorOut"] = ParticleDataID.Instance,
			["HueRange"] = Range.Instance(BasicType.Float),
			["SaturationRange"] = Range.Instance(BasicType.Float),
			["ValueRange"] = Range.Instance(BasicType.Float),
			["AlphaRange"] = Range.Instance(BasicType.Float),
		}
	);

	public override string Name => "SetRandomHsvColor";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
