/*
 * Describes a nine-slice widget: one GuiSprite slot per grid cell, plus border measurements and
 * flags. The set is shared through BaseOptional with NineSlicedMask and checked by one Instance.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal class WidgetNineSlice : WidgetComponent
{
    /// <summary>
    /// Nine sprite keys cover the top, middle and bottom rows from left to right, each validated as
    /// GuiSprite. Borders, Bleed and ProvidedRectPadding are checked as Borders, and with Active
    /// there are fourteen keys.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
        {"TopLeftSprite", GuiSprite.Instance},
        {"TopSprite", GuiSprite.Instance},
        {"TopRightSprite", GuiSprite.Instance},
        {"LeftSprite", GuiSprite.Instance},
        {"CenterSprite", GuiSprite.Instance},
        {"RightSprite", GuiSprite.Instance},
        {"BottomLeftSprite", GuiSprite.Instance},
        {"BottomSprite", GuiSprite.Instance},
        {"BottomRightSprite", GuiSprite.Instance},
        {"Borders", Borders.Instance},
        {"Bleed", Borders.Instance},
        {"ProvidedRectPadding", Borders.Instance},
        {"Flags", GameEnums.NineSliceFlags},
    });

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public static readonly WidgetNineSlice Instance = new WidgetNineSlice();

	public override string Name => "WidgetNineSlice";
}
