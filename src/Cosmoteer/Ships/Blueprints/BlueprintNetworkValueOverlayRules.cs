/*
 * Rules for a blueprint network value overlay component. It requires a part component as its value
 * source, the node that signals pass through, a format key, and an array of IDs of the overlay
 * signal rules it accepts. Optional colours, a value scale, signal direction flags and a hover
 * drawing switch are added on top of the base optional set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints;

internal sealed class BlueprintNetworkValueOverlayRules : PartComponentRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "ValueSource", ID<PartComponentRules>.Instance },
            { "FormatKey", BasicType.String },
            { "ValidSignals", BasicType.Array(ID<BlueprintNetworkOverlaySignalRules>.Instance) },
            { "SignalThroughNode", ID<PartComponentRules>.Instance }
        });

    /// <summary>
    /// Copies BaseOptional and then adds six entries. If the base set already holds any of these
    /// names, Add throws while the type initializes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "BorderColor", Color.Instance },
            { "FillColor", Color.Instance },
            { "ValueScale", BasicType.Float },
            { "AllowUpstreamSignals", BasicType.Bool },
            { "AllowDownstreamSignals", BasicType.Bool },
            { "DrawOnHover", BasicType.Bool }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "BlueprintNetworkValueOverlay";

    public static readonly BlueprintNetworkValueOverlayRules Instance = new();
}
