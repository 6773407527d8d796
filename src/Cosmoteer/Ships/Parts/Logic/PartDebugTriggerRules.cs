/*
 * Validation rules for a DebugTrigger leaf, shared through the single Instance. It accepts exactly
 * the inherited BaseOptional nodes and adds no node of its own.
 */
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDebugTriggerRules : PartComponentRules.Leaf
{
    public static readonly PartDebugTriggerRules Instance = new PartDebugTriggerRules();
    public override string Name => "DebugTrigger";
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
