/*
 * Validates the animated-sprite bullet component, which requires an Animation checked by
 * AnimatedSprite and spreads its other keys over an optional table and an optional-nullable table.
 * Its tables match BulletSpriteRules apart from the required key and three extra entries,
 * IntervalLerp, LerpIntervalWith and AnimationOffset, so a change meant for both sprite kinds has
 * to be made in both files.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Analyzer.Halfling.Graphics;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Graphics;

internal sealed class BulletAnimatedSpriteRules : BulletComponentRules.Leaf
{
	public static readonly BulletAnimatedSpriteRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "Animation", AnimatedSprite.Instance }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>
		{
			{ "IsLight", BasicType.Bool },
			{ "Offset", Vector2.Instance },
			{ "RotOffset", Direction.Instance },
			{ "Spin", Angle.Instance },
			{ "Z", BasicType.Float },
			{ "LerpTime", Time.Instance },
			{ "IntervalLerp", Range.Instance(BasicType.Float) },
			{ "CaptureBackBuffer", BasicType.Bool }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>
		{
			{ "NormalsTexture", Texture.Instance },
			{ "NormalsShader", Shader.Instance },
			{ "DiffuseShader", Shader.Instance },
			{ "RenderBucket", ID<MediaEffectBucketsRules>.Instance },
			{ "ReduceScaleWith", ID<BulletComponentRules>.Instance },
			{ "ReduceScaleExponent", BasicType.Float },
			{ "LerpScaleFrom", Vector2.Instance },
			{ "LerpIntervalWith", ID<BulletComponentRules>.Instance },
			{ "StartTime", Time.Instance },
			{ "EndTime", Time.Instance },
			{ "AnimationOffset", Time.Instance }
		});

	public override string Name => "AnimatedSprite";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
