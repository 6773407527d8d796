/*
 * Validation schema for a custom ship icon component: an Icon sprite is required, and Weight,
 * PulseInterval, PulseColor and ShowAtZoom are optional alongside the operational component base
 * options.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class CustomShipIconRules : OperationalPartComponentRules
{
    public static readonly CustomShipIconRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"Icon", Sprite.Instance},
    });

    /// <summary>
    /// Starts as a copy of the inherited BaseOptional table, so keys added there are accepted here
    /// too, and a duplicate key would throw during type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        {"Weight", BasicType.Int},
        {"PulseInterval", Time.Instance},
        {"PulseColor", Color.Instance},
        {"ShowAtZoom", BasicType.Float},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "CustomShipIcon";
}
