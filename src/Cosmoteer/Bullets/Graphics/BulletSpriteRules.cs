/*
 * Validates the static-sprite bullet component, which requires a Sprite key checked by
 * Sprite.Instance and splits its other keys between an optional table and an optional-nullable
 * table. Unlike BulletAnimatedSpriteRules, it has no IntervalLerp, LerpIntervalWith or
 * AnimationOffset entries, so those keys are in none of its tables.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Graphics;

internal sealed class BulletSpriteRules : BulletComponentRules.Leaf
{
	public static readonly BulletSpriteRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "Sprite", Sprite.Instance }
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
			{ "CaptureBackBuffer", BasicType.Bool }
		});

	/// <summary>
	/// Texture and shader overrides, the render bucket, scale reduction and the StartTime and
	/// EndTime pair all sit in this nullable table; each key must be unique or Add throws while the
	/// type initializes.
	/// </summary>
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
			{ "StartTime", Time.Instance },
			{ "EndTime", Time.Instance }
		});

	public override string Name => "Sprite";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
