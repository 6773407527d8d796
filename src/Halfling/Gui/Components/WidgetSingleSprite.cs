/*
 * Lists a single-sprite widget's options: the sprite itself, sizing and scale mode, clipping and
 * padding, and rendering inputs such as shader, texture, blend mode and colors.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class WidgetSingleSprite : WidgetComponent
{
    /// <summary>
    /// The sprite key is spelled _sprite and checked as GuiSprite. UVRect and Source share the Rect
    /// validator, and Color and VertexColor share the Color validator, for fourteen keys with
    /// Active.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetComponent.BaseOptional) {
        {"_sprite", GuiSprite.Instance},
        {"DesiredSize", Vector2.Instance},
        {"ScaleMode", GameEnums.SpriteScaleMode},
        {"Clipped", BasicType.Bool},
        {"Padding", Borders.Instance},
        {"Shader", Shader.Instance},
        {"Texture", Texture.Instance},
        {"TargetBlendMode", TargetBlendMode.Instance},
        {"Color", Color.Instance},
        {"UVRect", Rect.Instance},
        {"Source", Rect.Instance},
        {"Size", Vector2.Instance},
        {"VertexColor", Color.Instance}
    });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly WidgetSingleSprite Instance = new WidgetSingleSprite();

    public override string Name => "WidgetSingleSprite";
}
