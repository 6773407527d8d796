/*
 * Defines the schema for each value in BuildGui's EditorGroups dictionary: NameKey and Icon are
 * required, while IconTextKey and SortOrder go in the optional-nullable table.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Build;

internal sealed class EditorGroupRules : NullableGroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        ["NameKey"] = KeyString.Instance,
        ["Icon"] = Sprite.Instance
    });

    /// <summary>
    /// SortOrder is checked as an Int, and IconTextKey uses the same KeyString validator as
    /// NameKey.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        ["IconTextKey"] = KeyString.Instance,
        ["SortOrder"] = BasicType.Int
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    public override string Name => "EditorGroup";

    public static readonly EditorGroupRules Instance = new();
}
