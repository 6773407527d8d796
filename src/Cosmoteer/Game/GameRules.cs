/*
 * Declares the root "Game" schema: one required table nesting the GameGui and Backgrounds schemas
 * beside scalar map-transition and FTL fuel settings.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.BackGrounds;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class GameRules : GroupValidatable
{
    /// <summary>
    /// Created before _required in textual order, but RequiredNodes reads the field at each access,
    /// so the table is read only when asked for.
    /// </summary>
    public static readonly GameRules Instance = new();

    public override string Name => "Game";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "GameGui", GameGuiRules.Instance },
        { "Backgrounds", BackgroundRules.Instance },
        { "MapTransitionDuration", Time.Instance },
        { "MapTransitionSimZoomFactor", BasicType.Float },
        { "MapTransitionMapZoomFactor", BasicType.Float },
        { "MaxFtlFuelPurchase", BasicType.Int },
    });
}
