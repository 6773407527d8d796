/*
 * Validation rules for MultiValue. It takes BaseRequired from BasePartMultiValueRules unchanged
 * and extends its optional nodes with a blueprint-inclusion setting.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartMultiValueRules : BasePartMultiValueRules
{
    public static readonly PartMultiValueRules Instance = new PartMultiValueRules();
    public override string Name => "MultiValue";

    /// <summary>
    /// IncludeInBlueprints must be a GameEnums.BlueprintInclusionMode value. Unlike LazyMultiValue,
    /// which uses BaseOptional as is, MultiValue adds this one key.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new
        Dictionary<string, Validatable>(BaseOptional)
        { { "IncludeInBlueprints", GameEnums.BlueprintInclusionMode } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
