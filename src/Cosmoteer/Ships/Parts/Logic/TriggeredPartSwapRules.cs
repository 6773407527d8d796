/*
 * Validation schema for a leaf component that swaps in a new part when triggered. The trigger
 * component, the replacement part ID and its integer cell location are required. Rotation, flip,
 * health fraction handling, crew action and resource inheritance are optional.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class TriggeredPartSwapRules : PartComponentRules.Leaf
{
    public static readonly TriggeredPartSwapRules Instance = new();

    /// <summary>
    /// NewPartID is checked against part IDs, not part component IDs as Trigger is.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"Trigger", ID<PartComponentRules>.Instance},
        {"NewPartID", ID<PartRules>.Instance},
        {"NewPartLocation", IntVector2.Instance},
    });

    /// <summary>
    /// InheritHealthFraction and NewPartHealthFraction are validated independently, so both may
    /// appear together. NewPartRotation accepts any integer here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartComponentRules.Leaf.BaseOptional)
    {
        {"NewPartRotation", BasicType.Int},
        {"NewPartFlip", BasicType.Bool},
        {"InheritHealthFraction", BasicType.Bool},
        {"NewPartHealthFraction", ModifiableFloat.Instance},
        {"CrewAction", GameEnums.CrewAction},
        {"InheritResources", BasicType.Bool},
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "TriggeredPartSwap";
}
