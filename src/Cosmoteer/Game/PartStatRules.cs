/*
 * Declares the "PartStat" schema used for each element of the PartStats array in GameGuiRules. It
 * needs a required ID and a string format key, plus an optional nullable default built-in stat
 * checked against the BuiltinStat enum.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class PartStatRules : NullableGroupValidatable
{
    public static readonly PartStatRules Instance = new();

    public override string Name => "PartStat";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "ID", ID<PartStatRules>.Instance },
        { "FormatKey", BasicType.String },
    });

    /// <summary>
    /// The only nullable entry; this class overrides no plain optional table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        { "DefaultBuiltinStat", GameEnums.BuiltinStat },
    });
}
