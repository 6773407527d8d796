/*
 * UIToggle schema. It requires a ToggleID, checked as an ID of PartToggleGuiRules, and an integer
 * Default. It accepts optional integer choice arrays and boolean flags, plus three
 * Data.ID<PartComponentRules> references named VisibilityToggle, AutoOnTrigger and AutoOffTrigger.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Game;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal sealed class PartUIToggleRules : OperationalPartComponentRules
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>()
        {
            { "ToggleID", Data.ID<PartToggleGuiRules>.Instance },
            { "Default", BasicType.Int }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "AvailableChoices", BasicType.Array(BasicType.Int) },
            { "ToggledOnChoices", BasicType.Array(BasicType.Int) },
            { "RememberValue", BasicType.Bool },
            { "RequiresCommand", BasicType.Bool },
            { "AlwaysAllowInBuildMode", BasicType.Bool },
            { "VisibilityToggle", Data.ID<PartComponentRules>.Instance },
            { "AutoOnTrigger", Data.ID<PartComponentRules>.Instance },
            { "AutoOffTrigger", Data.ID<PartComponentRules>.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly PartUIToggleRules Instance = new();
    public override string Name => "UIToggle";
}
