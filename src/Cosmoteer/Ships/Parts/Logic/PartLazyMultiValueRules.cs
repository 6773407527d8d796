/*
 * Validation rules for LazyMultiValue. It takes BaseRequired and BaseOptional from
 * BasePartMultiValueRules unchanged, so within this class only its Name and Instance are set.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartLazyMultiValueRules : BasePartMultiValueRules
{
    public static readonly PartLazyMultiValueRules Instance = new PartLazyMultiValueRules();
    public override string Name => "LazyMultiValue";
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
