/*
 * UIColor schema: one required ColorID, checked as an ID of PartColorGuiRules, plus the
 * operational base options with an optional Default color and three boolean flags.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Game;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal sealed class PartUIColorRules : OperationalPartComponentRules
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>()
        {
            { "ColorID", Data.ID<PartColorGuiRules>.Instance }
        });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "Default", Color.Instance },
            { "RememberValue", BasicType.Bool },
            { "RequiresCommand", BasicType.Bool },
            { "AlwaysAllowInBuildMode", BasicType.Bool }
        });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly PartUIColorRules Instance = new();

    public override string Name => "UIColor";
}
