/*
 * Validation rules for a StaticMode leaf. It requires a fixed integer Mode and accepts the base
 * optional nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartStaticModeRules : PartComponentRules.Leaf
{
    public static readonly PartStaticModeRules Instance = new PartStaticModeRules();
    public override string Name => "StaticMode";

    /// <summary>
    /// Mode here is a literal int, while ModeToggle and ModeTrigger take a component ID under the
    /// same key.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "Mode", BasicType.Int } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
