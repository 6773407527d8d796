/*
 * Validates a status custom shape effect. It needs a required Effects node checked as multiple
 * media effects, and may carry an optional status-to-effect value type enum and a rectangle size
 * factor vector.
 */
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using static ObjectText.Analyzer.BasicType;
using static ObjectText.Analyzer.GameEnums;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

internal sealed class StatusCustomShapeEffectRules : GroupValidatable
{
    #region Required Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>()
        {
            ["Effects"] = MultiMediaEffectRules.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = _required;
    #endregion
    #region Optional Nodes
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>()
        {
            ["StatusValueToEffectValueType"] = StatusValueType,
            ["RectSizeFactor"] = Vector2.Instance,
        });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } =  _optional;
    #endregion

    public override string Name => "StatusCustomShapeEffectRules";
    
    /// <summary>
    /// Declared after both static tables, so it sees them initialized; any separately constructed
    /// instance shares the same read-only tables.
    /// </summary>
    public static readonly StatusCustomShapeEffectRules Instance = new();
    public StatusCustomShapeEffectRules() { }
}
