/*
 * Declares the schema of the career comms GUI group as a single required table, deriving from
 * GroupValidatable instead of the nullable variant used by the menu rules. Every key is required.
 * The keys cover hail and tab icon sprites, hail and comms wave sounds, two cursors, underlay
 * materials, timing values and truce broken animations.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Comms;

internal sealed class CommsGuiRules : GroupValidatable {
    public static readonly CommsGuiRules Instance = new();
    public override string Name => "CommsGui";

    /// <summary>
    /// Each truce broken ColorAnim and FameAnim entry is an array of (Time, Color) tuples, one pair
    /// per element. HoldGuiOnAICallDuration is a plain float, unlike the truce broken and comms
    /// wave durations, which are checked by Time.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["ToolIcon"] = Sprite.Instance,
            ["HailIcon"] = Sprite.Instance,
            ["AcceptHailIcon"] = Sprite.Instance,
            ["DeclineHailIcon"] = Sprite.Instance,
            ["HailingIcon"] = Sprite.Instance,
            ["AIHailingIcon"] = Sprite.Instance,
            ["HailingFailedIcon"] = Sprite.Instance,
            ["HailingSound"] = ISoundEffect.Instance,
            ["HailAnsweredSound"] = ISoundEffect.Instance,
            ["HailFailedSound"] = ISoundEffect.Instance,
            ["TruceBrokenSound"] = ISoundEffect.Instance,
            ["CursorValid"] = Cursor.Instance,
            ["CursorInvalid"] = Cursor.Instance,
            ["RadioUnderlayUntargetedMaterial"] = Material.Instance,
            ["RadioUnderlayTargetedMaterial"] = Material.Instance,
            ["HailUnderlayUntargetedMaterial"] = Material.Instance,
            ["HailUnderlayInCommsMaterial"] = Material.Instance,
            ["HailUnderlayTargetedMaterial"] = Material.Instance,
            ["HailUnderlayDecliningMaterial"] = Material.Instance,
            ["MissionsTabIcon"] = Sprite.Instance,
            ["HireTabIcon"] = Sprite.Instance,
            ["TradeTabIcon"] = Sprite.Instance,
            ["TechsTabIcon"] = Sprite.Instance,
            ["DialogueTabIcon"] = Sprite.Instance,
            ["DefaultDialogueLineIcon"] = Sprite.Instance,
            ["AcceptSurrenderIcon"] = Sprite.Instance,
            ["RejectSurrenderIcon"] = Sprite.Instance,
            ["OfferSurrenderIcon"] = Sprite.Instance,
            ["HoldGuiOnAICallDuration"] = BasicType.Float,
            ["TruceBrokenTitleColorAnim"] = BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)),
            ["TruceBrokenInfoColorAnim"] = BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)),
            ["TruceBrokenFameAnimIn"] = BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)),
            ["TruceBrokenFameAnimOut"] = BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)),
            ["TruceBrokenFameTickDuration"] = Time.Instance,
            ["TruceBrokenDelayBeforeFameDuration"] = Time.Instance,
            ["TruceBrokenHoldAnimDelayOut"] = Time.Instance,
            ["LoopCommsWaveEmptySound"] = ISoundEffect.Instance,
            ["LoopCommsWaveTargettingSound"] = ISoundEffect.Instance,
            ["CommsWaveFalloffDuration"] = Time.Instance,
        }
    );

    /// <summary>
    /// Only RequiredNodes is overridden, so any optional or optional nullable tables come from
    /// whatever the base class supplies.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
