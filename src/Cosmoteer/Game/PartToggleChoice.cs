/*
 * Declares the "PartToggleChoice" schema for one choice. It has a required ChoiceID checked as an
 * ID of this class and an optional AllowHotkeyRevert flag. Its nullable optional button text,
 * sprite, hotkey, mode and sound entries are passed to the NullableGroupValidatable base.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class PartToggleChoice : NullableGroupValidatable
{
    public static readonly PartToggleChoice Instance = new();

    public override string Name => "PartToggleChoice";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "ChoiceID", ID<PartToggleChoice>.Instance },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "AllowHotkeyRevert", BasicType.Bool },
    });

    /// <summary>
    /// Mode is checked only as an int, and DefaultHotkey as an array of ViKey values. CreateHotkey
    /// is a nullable bool here, unlike AllowHotkeyRevert, which sits in the plain optional table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        { "ButtonTextKey", KeyString.Instance },
        { "ButtonToolTipKey", KeyString.Instance },
        { "ButtonSprite", Sprite.Instance },
        { "DefaultHotkey", BasicType.Array(GameEnums.ViKey) },
        { "CreateHotkey", BasicType.Bool },
        { "Mode", BasicType.Int },
        { "SelectedSound", ISoundEffect.Instance },
    });
}
