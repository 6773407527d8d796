/*
 * A status modifier configured by two required float ranges, RemapFrom and RemapTo. It can also
 * take optional Clamp, ignore-below and ignore-above flags and an Exponent.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class StatusRemapModifier : StatusModifier
{
    public override string Name => "StatusRemap";

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) { { "RemapFrom", Range.Instance(BasicType.Float) }, { "RemapTo", Range.Instance(BasicType.Float) } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Exponent is optional here but required in StatusExponentModifier. Copying StatusModifier's
    /// four-entry table gives eight optional nodes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) { { "Clamp", BasicType.Bool }, { "IgnoreValuesBelowRange", BasicType.Bool }, { "IgnoreValuesAboveRange", BasicType.Bool }, { "Exponent", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly new StatusRemapModifier Instance = new();
}
