/*
 * Declares the schema for one menu background: BackgroundStyle, checked by
 * ID<BackgroundStyleRules>, is required, and Planet and LightSource are optional and nullable.
 * Because Planet nests MenuBackgroundPlanetRules, a background is validated as a small tree of
 * group validators. MenuRules uses this Instance both for the elements of MainMenuBackgrounds and
 * for CreditsBackground.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.BackGrounds;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Gui;

internal sealed class MenuBackgroundRules : NullableGroupValidatable {
    public static readonly MenuBackgroundRules Instance = new();
    public override string Name => "MenuBackground";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["BackgroundStyle"] = ID<BackgroundStyleRules>.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["Planet"] = MenuBackgroundPlanetRules.Instance,
            ["LightSource"] = Vector3.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
