/*
 * Validates a door definition. Sixteen required nodes cover its name key, self-typed ID, resource
 * cost, render and stencil layers, editor icon, and paired horizontal and vertical sprites and
 * sizes. Eight optional nodes add alternate IDs, buildability, a description, editor hotkeys,
 * construction and deconstruction media effects, and a refund fraction.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Doors;

internal sealed class DoorRules : GroupValidatable
{
    /// <summary>
    /// Resources expects an array of pairs, each a resource ID and an integer. ID is typed by
    /// DoorRules itself, as OtherIDs below is.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() { { "NameKey", KeyString.Instance }, { "ID", Data.ID<DoorRules>.Instance }, { "Resources", BasicType.Array(BasicType.Tuple(Data.ID<ResourceRules>.Instance, BasicType.Int)) }, { "Layer", Data.ID<ShipRenderLayerRules>.Instance }, { "StencilLayer", Data.ID<ShipRenderLayerRules>.Instance }, { "EditorIcon", Sprite.Instance }, { "HorizontalOpenSprite", AtlasSprite.Instance }, { "VerticalOpenSprite", AtlasSprite.Instance }, { "HorizontalClosedSprite", AtlasSprite.Instance }, { "VerticalClosedSprite", AtlasSprite.Instance }, { "HorizontalStencilSprite", AtlasSprite.Instance }, { "VerticalStencilSprite", AtlasSprite.Instance }, { "HorizontalBlueprintSprite", AtlasSprite.Instance }, { "VerticalBlueprintSprite", AtlasSprite.Instance }, { "HorizontalDoorSize", Vector2.Instance }, { "VerticalDoorSize", Vector2.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// DefaultEditorHotkey takes an array of key enum values, so it can name more than one key.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() { { "IconNameKey", KeyString.Instance }, { "OtherIDs", BasicType.Array(Data.ID<DoorRules>.Instance) }, { "IsBuildable", BasicType.Bool }, { "DescriptionKey", KeyString.Instance }, { "DefaultEditorHotkey", BasicType.Array(GameEnums.ViKey) }, { "ConstructionFinishedMediaEffects", MultiMediaEffectRules.Instance }, { "DeconstructionFinishedMediaEffects", MultiMediaEffectRules.Instance }, { "FractionalNonPlayerRefund", BasicType.Float } });
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "Door";

    public static readonly DoorRules Instance = new();
}
