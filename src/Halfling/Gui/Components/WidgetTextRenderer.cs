/*
 * Declares every option a text renderer accepts, covering the text source, font and color,
 * alignment, overflow handling and clipping, all checked through one shared Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Graphics.Text;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetTextRenderer : WidgetComponent
{
    /// <summary>
    /// Text is checked as a plain string, while TextProvider is checked by ITextProvider.
    /// InternalLineAlignment reuses the VAlignment validator, and FontSize and MaxRenderedChars are
    /// checked as ints. With Active the set holds nineteen keys.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
		{ "Text", BasicType.String },
        { "TextProvider", ITextProvider.Instance },
        { "XmlFormatting", BasicType.Bool },
		{ "Font", ObjectText.Analyzer.Halfling.Graphics.Text.Font.Instance },
		{ "Color", Color.Instance },
		{ "BackgroundColor", Color.Instance },
		{ "Shader", Shader.Instance },
		{ "FontSize", BasicType.Int },
		{ "FontStyle", GameEnums.FontStyle },
		{ "HAlignment", GameEnums.HAlignment },
		{ "VAlignment", GameEnums.VAlignment },
		{ "InternalLineAlignment", GameEnums.VAlignment },
		{ "OversizeMode", GameEnums.OversizeMode },
        { "EllipsesText", BasicType.String },
		{ "MaxRenderedChars", BasicType.Int },
		{ "CharacterMask", CharacterMask.Instance },
		{ "Padding", Borders.Instance },
		{ "Clip", BasicType.Bool }
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WidgetTextRenderer Instance = new WidgetTextRenderer();

	public override string Name => "WidgetTextRenderer";
}
