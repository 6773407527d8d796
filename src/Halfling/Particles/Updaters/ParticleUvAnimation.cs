/*
 * Field table for UvAnimation. It holds the base fields, TimeIn and UvRectOut checked by
 * ParticleDataID, and a float Framerate. TextureSize, FrameSize and PixelOffset are IntVector2
 * values, FrameCount and FramesPerRow are integers, and Looping is a flag.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleUvAnimation : BaseParticleDataUpdater
{
	public static readonly ParticleUvAnimation Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["TimeIn"] = ParticleDataID.Instance,
			["UvRectOut"] = ParticleDataID.Instance,
			["Framerate"] = BasicType.Float,
			["TextureSize"] = IntVector2.Instance,
			["FrameSize"] = IntVector2.Instance,
			["FrameCount"] = BasicType.Int,
			["FramesPerRow"] = BasicType.Int,
			["PixelOffset"] = IntVector2.Instance,
			["Looping"] = BasicType.Bool,
		}
	);

	public override string Name => "UvAnimation";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
