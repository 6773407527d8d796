/*
 * Validation rules for a DebugValue leaf. It accepts the base optional nodes plus DefaultValue,
 * which is checked as a float.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDebugValueRules : PartComponentRules.Leaf
{
    public static readonly PartDebugValueRules Instance = new PartDebugValueRules();
    public override string Name => "DebugValue";

    /// <summary>
    /// Copies BaseOptional and then adds DefaultValue. A duplicate key here would make Add throw
    /// during type initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string,
        Validatable>(BaseOptional) {{ "DefaultValue", BasicType.Float }});

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
