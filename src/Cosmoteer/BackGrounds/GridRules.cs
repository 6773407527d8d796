/*
 * Defines validation for a group named Grid: three required entries (a color and two integers) and
 * one optional float, handed to the GroupValidatable base through overridden properties.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.BackGrounds;

internal sealed class GridRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "LineColor", Color.Instance },
        { "DesiredLinesAcross", BasicType.Int },
        { "ResolutionIncrementFactor", BasicType.Int }
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "MinViewSize", BasicType.Float }
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "Grid";

    /// <summary>
    /// Single shared instance; the static read-only tables hold no per-use state.
    /// </summary>
    public static readonly GridRules Instance = new();
}
