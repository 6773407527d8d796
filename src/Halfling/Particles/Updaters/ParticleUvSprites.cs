/*
 * Field table for UvSprites. It mirrors UvAnimation, with SpriteIndexIn in place of TimeIn and
 * SpriteSize, SpriteCount and SpritesPerRow in place of the frame fields. It has no Framerate.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleUvSprites : BaseParticleDataUpdater
{
	public static readonly ParticleUvSprites Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["SpriteIndexIn"] = ParticleDataID.Instance,
			["UvRectOut"] = ParticleDataID.Instance,
			["TextureSize"] = IntVector2.Instance,
			["SpriteSize"] = IntVector2.Instance,
			["SpriteCount"] = BasicType.Int,
			["SpritesPerRow"] = BasicType.Int,
			["PixelOffset"] = IntVector2.Instance,
			["Looping"] = BasicType.Bool,
		}
	);

	public override string Name => "UvSprites";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
