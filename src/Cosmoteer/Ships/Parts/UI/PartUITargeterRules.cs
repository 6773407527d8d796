/*
 * UITargeter schema: a required TargeterID, checked as an ID of PartTargeterGuiRules, plus the
 * operational base options with RequiresCommand added.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Game;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal sealed class PartUITargeterRules : OperationalPartComponentRules
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>()
        {
            { "TargeterID", Data.ID<PartTargeterGuiRules>.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "RequiresCommand", BasicType.Bool }
        });

    public static readonly PartUITargeterRules Instance = new();
    public override string Name => "UITargeter";
    /// <summary>
    /// OptionalNullableNodes is not overridden, so the nullable optional nodes come from the base
    /// class.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
