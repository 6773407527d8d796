/*
 * Checks a custom formation slot node, which must carry two key strings, LetterKey and NameKey.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Formations;

internal sealed class CustomFormationSlotRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() { { "LetterKey", KeyString.Instance }, { "NameKey", KeyString.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "CustomFormationSlot";

    public static readonly CustomFormationSlotRules Instance = new();
}
