/*
 * Validates an audio effect's DynamicFilter group. Every key is optional, and only the nested
 * Filter entry is handed to another group validator.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

internal sealed class DynamicFilterRules : GroupValidatable
{
    /// <summary>
    /// The distance and zoom keys match those in DynamicVolumeRules, but the two tables are
    /// separate, so a change to one does not reach the other.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>
        {
            { "MaxDistance", BasicType.Float },
            { "MinDistance", BasicType.Float },
            { "DistanceFalloff", BasicType.Float },
            { "UseCustomShapeForDistance", BasicType.Bool },
            { "MaxZoom", BasicType.Float },
            { "MinZoom", BasicType.Float },
            { "ZoomFalloff", BasicType.Float },
            { "Filter", DynamicFilterParams.Instance }
        }
    );
    public static readonly DynamicFilterRules Instance = new();
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes
    {
        get { return _optional; }
    }

    public override string Name
    {
        get { return "DynamicFilter"; }
    }
}
