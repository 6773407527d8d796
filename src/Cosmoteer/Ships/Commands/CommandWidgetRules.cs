/*
 * Describes an on-screen command widget. A sprite is required for each of the none, over and down
 * states. A pixel offset and maximum world and ship-relative sizes are optional two-component
 * vectors. Follow-style and attack rules reuse Instance for their widgets.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class CommandWidgetRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() { { "StateNoneSprite", Sprite.Instance }, { "StateOverSprite", Sprite.Instance }, { "StateDownSprite", Sprite.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() { { "PixelOffset", Vector2.Instance }, { "MaxWorldSize", Vector2.Instance }, { "MaxShipRelativeSize", Vector2.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "CommandWidget";

    public static readonly CommandWidgetRules Instance = new();
}
