/*
 * Validates the MultiColor leaf component. Both channel mode keys are required and are checked
 * against the same MultiValueMode enum validator. The color sources, a buff-based proxy and two
 * invert flags are optional, added on top of the inherited optional table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartMultiColorRules : PartComponentRules.Leaf
{
    public static readonly PartMultiColorRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["RGBMode"] = GameEnums.MultiValueMode,
            ["AMode"]   = GameEnums.MultiValueMode,
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            ["Colors"]      = BasicType.Array(Data.ID<PartComponentRules>.Instance),
            ["ViaBuffs"]    = Parts.Logic.BuffMultiProxyRules.Instance,
            ["InvertRGB"]   = BasicType.Bool,
            ["InvertA"]     = BasicType.Bool,
        });

    public override string Name             => "MultiColor";
}
