/*
 * Defines a chainable selector that requires three component IDs, one toggle and two emitters, and
 * accepts the inherited optional table unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class PartToggleEmitterSelectorRules : ChainablePartComponentRules {
    public static readonly PartToggleEmitterSelectorRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "Toggle", ID<PartComponentRules>.Instance },
            { "ToggleOffEmitter", ID<PartComponentRules>.Instance },
            { "ToggleOnEmitter", ID<PartComponentRules>.Instance }
        }
    );

    /// <summary>
    /// Name is "ToggleEmitterSelector", without the Part prefix that the class name carries.
    /// </summary>
    public override string Name => "ToggleEmitterSelector";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
