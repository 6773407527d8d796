/*
 * Declares the "ObjectIndicator" schema as a single required table, which GameGuiRules nests under
 * its "ObjectIndicators" key. It gathers off-screen arrow placement, pulse and ping animation
 * settings, ship-icon glow shader inputs, state sprites for clickable map markers, and ship-ghost
 * color factors.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.BackGrounds;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class ObjectIndicatorRules : GroupValidatable
{
    public static readonly ObjectIndicatorRules Instance = new();

    public override string Name => "ObjectIndicator";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Sprites come in Normal, Highlighted and Pressed triplets for five subjects, fifteen keys in
    /// all: friendly, neutral and enemy ship dots, FTL points and FTL gates. Ship ghosts have a
    /// matching triplet of color factors. Pulse, ping and ship-size threshold bounds are ranges
    /// over floats. The destination-gate pulse scale is instead split into separate Begin and End
    /// floats, so a change to one style does not carry over to the other. Ping uses two sounds,
    /// PingSound and EnemyPingSound.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "OffScreenDistFromEdge", BasicType.Float },
        { "TextOffset", BasicType.Float },
        { "ArrowDistFromEdge", BasicType.Float },
        { "ArrowSprite", Sprite.Instance },
        { "PulseSprite", Sprite.Instance },
        { "PulseInterval", BasicType.Float },
        { "PulseScaleRange", Range.Instance(BasicType.Float) },
        { "CustomIconPulseScaleRange", Range.Instance(BasicType.Float) },
        { "PulseAlphaRange", Range.Instance(BasicType.Float) },
        { "PingSprite", Sprite.Instance },
        { "PingDuration", BasicType.Float },
        { "PingScaleRange", Range.Instance(BasicType.Float) },
        { "PingAlphaRange", Range.Instance(BasicType.Float) },
        { "PingSound", ISoundEffect.Instance },
        { "EnemyPingSound", ISoundEffect.Instance },
        { "ShipIconGlowShader", Shader.Instance },
        { "ShipIconGlowShipScale", BasicType.Float },
        { "ShipIconGlowIterations", BasicType.Float },
        { "ShipIconGlowDisplacement", BasicType.Float },
        { "FriendlyShipDotNormalSprite", Sprite.Instance },
        { "FriendlyShipDotHighlightedSprite", Sprite.Instance },
        { "FriendlyShipDotPressedSprite", Sprite.Instance },
        { "NeutralShipDotNormalSprite", Sprite.Instance },
        { "NeutralShipDotHighlightedSprite", Sprite.Instance },
        { "NeutralShipDotPressedSprite", Sprite.Instance },
        { "EnemyShipDotNormalSprite", Sprite.Instance },
        { "EnemyShipDotHighlightedSprite", Sprite.Instance },
        { "EnemyShipDotPressedSprite", Sprite.Instance },
        { "FtlPointNormalSprite", Sprite.Instance },
        { "FtlPointHighlightedSprite", Sprite.Instance },
        { "FtlPointPressedSprite", Sprite.Instance },
        { "FtlGateNormalSprite", Sprite.Instance },
        { "FtlGateHighlightedSprite", Sprite.Instance },
        { "FtlGatePressedSprite", Sprite.Instance },
        { "ShipSizeThresholdRange", Range.Instance(BasicType.Float) },
        { "ShipGhostNormalColorFactor", Color.Instance },
        { "ShipGhostHighlightedColorFactor", Color.Instance },
        { "ShipGhostPressedColorFactor", Color.Instance },
        { "FtlGateColor", Color.Instance },
        { "DestinationGateNineSlice", NineSlice.Instance },
        { "DestinationGateNineSlicePulseInterval", BasicType.Float },
        { "DestinationGateNineSlicePulseScaleBegin", BasicType.Float },
        { "DestinationGateNineSlicePulseScaleEnd", BasicType.Float },
        { "SpaceStationColor", Color.Instance },
    });
}
