/*
 * Declares the child nodes an FTL effect group for a ship must carry. These run from crop timing
 * and pulse factors, through warp and light-speed shading, to the media effects and delays for
 * jumping out and in. Only required names are declared; none are optional. ShipRules validates its
 * FtlEffects node with the shared Instance.
 */
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using static ObjectText.Analyzer.BasicType;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal sealed class ShipFtlEffectRules : GroupValidatable
{
    #region Required Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["TotalDuration"] = Time.Instance,
            ["CropTime"] = Range.Instance(Time.Instance),
            ["CropSprite"] = Sprite.Instance,
            ["CropSizeFactor"] = Vector2.Instance,
            ["CropPulseInterval"] = Float,
            ["CropAlphaPulse"] = Float,
            ["CropWidthPulse"] = Float,
            ["CropHeightPulse"] = Float,
            ["CropZeroAlphaSize"] = Float,
            ["CropFullAlphaSize"] = Float,
            ["WarpEffectIn"] = Range.Instance(Time.Instance),
            ["WarpEffectOut"] = Range.Instance(Time.Instance),
            ["WarpEffectShader"] = Shader.Instance,
            ["WarpEffectTexture"] = Texture.Instance,
            ["LightSpeedEffectShader"] = Shader.Instance,
            ["LightSpeedEffectColor"] = Color.Instance,
            ["LightSpeedEffectBlendMode"] = TargetBlendMode.Instance,
            ["JumpOutMediaEffects"] = MultiMediaEffectRules.Instance,
            ["JumpOutDelay"] = Range.Instance(Time.Instance),
            ["JumpInMediaEffects"] = MultiMediaEffectRules.Instance,
            ["JumpInDelay"] = Range.Instance(Time.Instance),
        });
    #endregion

    public override string Name => "ShipFtlEffectRules";

    /// <summary>
    /// Reads _required on each access, so unlike the stored-property form in the other rule classes
    /// it does not depend on static field order.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public static readonly ShipFtlEffectRules Instance = new();
    public ShipFtlEffectRules() { }
}
