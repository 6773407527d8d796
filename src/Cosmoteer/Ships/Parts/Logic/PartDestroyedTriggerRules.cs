/*
 * Validation rules for a DestroyedTrigger leaf. Apart from its Name and shared Instance, it only
 * accepts the inherited BaseOptional nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDestroyedTriggerRules : PartComponentRules.Leaf
{
    public static readonly PartDestroyedTriggerRules Instance = new PartDestroyedTriggerRules();
    public override string Name => "DestroyedTrigger";
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
