/*
 * Extends the sprite schema for GUI use: the inherited BaseOptional set gains Rotation and Bleed.
 * The single Instance is the validator the nine-slice and single-sprite widget schemas use for
 * their sprite keys.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class GuiSprite : Sprite
{
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
        {"Rotation", Direction.Instance},
        {"Bleed", Borders.Instance},
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly GuiSprite Instance = new GuiSprite();

    public override string Name => "GuiSprite";
}
