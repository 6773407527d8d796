/*
 * Validates the top-level Sim rules: physics, stasis, lighting and audio timing values, plus
 * nested groups for network, grid, camera, SimGui and game speeds, all listed as required.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation;

internal sealed class SimRules : GroupValidatable
{
    /// <summary>
    /// Nested group keys pass their whole subtree to another validator, such as
    /// SimGuiRules.Instance for SimGui. GameSpeeds expects an array of GameSpeed entries.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "AudioSpeedIncreaseDuration", Time.Instance },
            { "AudioSpeedDecreaseDuration", Time.Instance },
            { "PhysicsUpdatesPerSecond", BasicType.Float },
            { "CCDThresholdVelocity", BasicType.Float },
            { "SightCircleFadeDuration", Time.Instance },
            { "SightCircleSizeTweenSpeed", Time.Instance },
            { "StasisCellSize", BasicType.Float },
            { "StasisLiveRange", BasicType.Float },
            { "StasisPreloadRange", BasicType.Float },
            { "StasisUpdateInterval", Time.Instance },
            { "StandardLightHeight", BasicType.Float },
            { "ShipHideAlphaTweenDuration", Time.Instance },
            { "Network", NetworkRules.Instance },
            { "Grid", BackGrounds.GridRules.Instance },
            { "Camera", Cameras.CameraRules.Instance },
            { "SimGui", SimGuiRules.Instance },
            { "GameSpeeds", BasicType.Array(GameSpeed.Instance) },
            { "DebugPointLightSprite", Sprite.Instance },
            { "DebugPointLightHeight", BasicType.Float }
        }
    );
    /// <summary>
    /// Created after the table because static field initializers run in source order.
    /// </summary>
    public static readonly SimRules Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes
    {
        get { return _required; }
    }

    public override string Name
    {
        get { return "Sim"; }
    }
}
