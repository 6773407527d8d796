/*
 * Validates the plain Status value modifier. ModificationMode is required, and the optional nodes
 * add a status value type and a base status value to the leaf's min and max.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal class StatusModifier : ValueModifier.Leaf
{
    public override string Name => "Status";

    /// <summary>
    /// No BaseRequired is declared here, so this is ValueModifier.Leaf's one-entry table.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;

    protected static readonly new ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(ValueModifier.Leaf.BaseOptional) { { "ValueType", GameEnums.StatusValueType }, { "BaseStatusValue", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public static readonly StatusModifier Instance = new();
}
