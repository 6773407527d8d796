/*
 * Shared schema pieces for progress bar components. The required set holds a ShowProgressFor ID,
 * and the optional set adds Height, Invert and ValueRange to the operational base options.
 * Subclasses must supply their own required and optional sets.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;

internal abstract class BasePartProgressBarRules : OperationalPartComponentRules
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(
        new Dictionary<string, Validatable>
        {
            { "ShowProgressFor", Data.ID<PartComponentRules>.Instance }
        });

    /// <summary>
    /// This field hides the inherited BaseOptional of the same name, so subclasses that write
    /// BaseOptional get this extended set. The qualified name is needed here to copy the parent's
    /// set.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional)
        {
            { "Height", BasicType.Float },
            { "Invert", BasicType.Bool },
            { "ValueRange", Range.Instance(ModifiableFloat.Instance) }
        });

    protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
