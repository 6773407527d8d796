/*
 * Describes one latency level entry as a node group with a required Sprite and an optional
 * nullable MaxLatency checked by Time. MenuRules uses its single Instance as the element validator
 * of the LatencyLevels array.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Gui;

internal sealed class LatencyLevel : NullableGroupValidatable {
    public static readonly LatencyLevel Instance = new();
    public override string Name => "LatencyLevel";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            ["Sprite"] = Sprite.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
        new Dictionary<string, Validatable> {
            ["MaxLatency"] = Time.Instance,
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
