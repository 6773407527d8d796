/*
 * Holds two schemas. UITrigger requires a TriggerID, checked as an ID of PartTriggerGuiRules, and
 * accepts optional RequiresCommand and AutoTrigger on top of the base options. UIToggleModePair is
 * a group requiring a ToggleID of PartToggleGuiRules and an integer Mode.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Game;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal sealed class PartUITriggerRules : OperationalPartComponentRules
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>()
        {
            { "TriggerID", Data.ID<PartTriggerGuiRules>.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "RequiresCommand", BasicType.Bool },
            { "AutoTrigger", Data.ID<PartComponentRules>.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly PartUITriggerRules Instance = new();
    public override string Name => "UITrigger";
}

/// <summary>
/// This is a plain GroupValidatable rather than a part component, so it copies no base options and
/// declares only its two required nodes.
/// </summary>
internal sealed class UIToggleModePair : GroupValidatable
{
    public static readonly UIToggleModePair Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>()
        {
            { "ToggleID", Data.ID<PartToggleGuiRules>.Instance },
            { "Mode", BasicType.Int }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "UIToggleModePair";
}
