/*
 * Validation schema for a leaf that overrides a UI toggle's mode. The target toggle, an integer
 * target mode, and separate override and reset trigger components are all required.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class UIToggleModeOverrideRules : PartComponentRules.Leaf
{
    public static readonly UIToggleModeOverrideRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"TargetUIToggle", ID<PartComponentRules>.Instance},
        {"TargetMode", BasicType.Int},
        {"OverrideTrigger", ID<PartComponentRules>.Instance},
        {"ResetTrigger", ID<PartComponentRules>.Instance},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    /// <summary>
    /// Adds nothing optional, so it returns the leaf base table directly instead of a copy.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => PartComponentRules.Leaf.BaseOptional;
    public override string Name => "UIToggleModeOverride";
}
