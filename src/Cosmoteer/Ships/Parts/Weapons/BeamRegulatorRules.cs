/*
 * Defines the node tables for a BeamRegulator leaf component: three required entries, an emitter
 * ID and two ranges, plus an optional table that copies the inherited base entries and adds two
 * more. Instance is declared after both tables, so both are already assigned when it is
 * constructed.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class BeamRegulatorRules : PartComponentRules.Leaf {
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable> {
            { "Emitter", ID<PartComponentRules>.Instance },
            { "BeamLengthRange", Range.Instance(ModifiableFloat.Instance) },
            { "OutputValueRange", Range.Instance(ModifiableFloat.Instance) }
        }
    );

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "RelativeToInitHitLength", BasicType.Bool },
            { "AutoClearTargetOf", ID<PartComponentRules>.Instance }
        }
    );

    public static readonly BeamRegulatorRules Instance = new();

    public override string Name => "BeamRegulator";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
