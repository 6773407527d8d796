/*
 * Validates the parameters nested under the Filter key of a DynamicFilter group: four required
 * keys and an optional QFactor.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class DynamicFilterParams : GroupValidatable
{
    /// <summary>
    /// FilterType must be a FilterType enum value; the two frequency bounds are integers and the
    /// exponent is a float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "FilterType", GameEnums.FilterType },
            { "FromFrequency", BasicType.Int },
            { "ToFrequency", BasicType.Int },
            { "FrequencyFactorExponent", BasicType.Float }
        }
    );
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable> { { "QFactor", BasicType.Float } }
    );
    public static readonly DynamicFilterParams Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes
    {
        get { return _required; }
    }

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    /// <summary>
    /// This name differs from the Filter key under which DynamicFilterRules registers this
    /// validator.
    /// </summary>
    public override string Name
    {
        get { return "DynamicFilterParams"; }
    }
}
