/*
 * Rules for a buff type definition: fourteen optional settings and no RequiredNodes override. They
 * cover how values combine, the base and bounding values, the exponent and multiplier, and the
 * icon, icon text and rectangle colours.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Buffs;
using static GameEnums;

internal sealed class BuffType : GroupValidatable
{
    /// <summary>
    /// Keys compare case-sensitively under the default comparer, and the inner dictionary can be
    /// reached only through this read-only wrapper.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "CombineMode", ValueCombineMode },
        { "BaseValue", BasicType.Float },
        { "MinValue", BasicType.Float },
        { "MaxValue", BasicType.Float },
        { "Exponent", BasicType.Float },
        { "Multiplier", BasicType.Float },
        { "Icon", Sprite.Instance },
        { "IconTextFormatKey", BasicType.String },
        { "IconTextMultiply", BasicType.Float },
        { "IconTextAdd", BasicType.Float },
        { "IconPriority", BasicType.Int },
        { "ShowIconTextForZeroValue", BasicType.Bool },
        { "RectBorderColor", Color.Instance },
        { "RectFillColor", Color.Instance }
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "BuffType";

    public static readonly BuffType Instance = new();
}
