/*
 * Describes the resource management GUI data as one flat required map from key name to validator.
 * It covers the resource tools, mirroring, storage highlights, the inspector storage grid, the
 * resource type and move tools, the supply chain overlays, and their sounds. The group comments
 * inside the initializer are only for readers: every key sits at the same level and is required
 * alike. Nested values are handed to shared validators such as NineSlice, CappedLine, Cursor,
 * MirrorLineRules and ToggledImageButton, so their inner rules come from those types and change
 * with them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Resources
{
    /// <summary>
    /// Parsed data for ResourceGui.json in data/gui
    /// </summary>
    internal sealed class ResourceGuiRules : GroupValidatable
    {
        /// <summary>
        /// Group label reported for this schema. It is a fixed string, so renaming the class or
        /// moving its namespace leaves it unchanged.
        /// </summary>
        public override string Name => "ResourceGui";
        /// <summary>
        /// Single shared instance. The class keeps its maps in static fields, so one instance
        /// serves every schema that nests it. The static map is built once, when the type is
        /// initialized.
        /// </summary>
        public static readonly ResourceGuiRules Instance = new();

        /// <summary>
        /// Every key in the map is required, including both halves of each on/off or plain/mirrored
        /// pair, such as MirrorOffSprite and MirrorOnSprite, or SelectedPartNineSlice and
        /// SelectedMirroredPartNineSlice. No optional or nullable lists are overridden here, so
        /// whatever the base does for those applies unchanged.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// Colour animations come in pairs. StorageHighlightColorLerpRange,
        /// ProducerOverlayPulsingColorRange and ConsumerOverlayPulsingColorRange are Range
        /// validators around Color, each matched with an interval checked by Time.
        /// PartHighlightTweenTime, by contrast, is checked as a plain float. The three TileCount
        /// format keys are checked as strings, and nothing in this map looks at their content. Text
        /// alignment uses the HAlignment and VAlignment enums from GameEnums. As in the other
        /// schemas, a repeated key anywhere in this long initializer throws ArgumentException when
        /// the type is first initialized.
        /// </summary>
        private static new readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                // Tools Section
                { "ToolIcon", Sprite.Instance },
                { "GrabToolIcon", Sprite.Instance },
                { "ClearToolIcon", Sprite.Instance },

                { "SupplyChainToolOffIcon", Sprite.Instance },
                { "SupplyChainToolOnIcon", Sprite.Instance },

                // Mirror
                { "MirrorLine", MirrorLineRules.Instance },
                { "MirrorOffSprite", Sprite.Instance },
                { "MirrorOnSprite", Sprite.Instance },

                // Storage Highlight
                { "StorageHighlightDimColor", Color.Instance },
                { "StorageHighlightNineSlice", NineSlice.Instance },
                { "StorageHighlightConsumptionOnNineSlice", NineSlice.Instance },
                { "StorageHighlightConsumptionOffNineSlice", NineSlice.Instance },
                { "StorageHighlightSupplyOnNineSlice", NineSlice.Instance },
                { "StorageHighlightSupplyOffNineSlice", NineSlice.Instance },
                { "StorageHighlightColorLerpRange", Range.Instance(Color.Instance) },
                { "StorageHighlightColorLerpInterval", Time.Instance },

                // Inspector Storage Grid
                { "TypedStorageGridInset", BasicType.Float },
                { "FlexStorageGridInset", BasicType.Float },
                { "NuggetHighlightCircle", CircleRenderer.Instance },
                { "TileCountTextColor", Color.Instance },
                { "TileCountTextFontSize", BasicType.Int },
                { "TileCountTextHAlignment", GameEnums.HAlignment },
                { "TileCountTextVAlignment", GameEnums.VAlignment },
                { "TileCountTextOffset", Vector2.Instance },
                { "TileCountIncreaseFmt", BasicType.String },
                { "TileCountDecreaseFmt", BasicType.String },
                { "TileCountZeroIncreaseFmt", BasicType.String },

                // Set Resource Type Tool
                { "TileTypeOverlayUnselectedEmptyColor", Color.Instance },
                { "TileTypeOverlaySelectedPresentColor", Color.Instance },
                { "TileTypeOverlaySelectedEmptyColor", Color.Instance },
                { "TileTypeOverlayIncorrectColor", Color.Instance },
                { "TileTypeOverlayCursorColor", Color.Instance },

                { "ResourceTransferLine", CappedLine.Instance },
                { "ResourceTransferLineUnselectedSourceColor", Color.Instance },
                { "ResourceTransferLineSelectedSourceColor", Color.Instance },
                { "ResourceTransferLineUnselectedCrewColor", Color.Instance },
                { "ResourceTransferLineSelectedCrewColor", Color.Instance },

                { "SetResourceTypeCursor", Cursor.Instance },
                { "SetResourceTypeTileHoverSprite", Sprite.Instance },

                // Clear Resource Type Tool
                { "ClearResourceTypeCursor", Cursor.Instance },
                { "ClearResourceTypeTileHoverSprite", Sprite.Instance },

                // Sounds
                // Both Set and Clear Sounds
                { "SetResourceTypeSound", ISoundEffect.Instance },
                { "ClearResourceTypeSound", ISoundEffect.Instance },

                // Move Resources Tool
                { "MoveResourcesPickUpCursor", Cursor.Instance },
                { "MoveResourcesPutDownCursor", Cursor.Instance },
                { "MoveResourcesTileHoverPickUpSprite", Sprite.Instance },
                { "MoveResourcesTileHoverPutDownSprite", Sprite.Instance },
                { "MoveResourcesCursorLine", CappedLine.Instance },
                { "MoveResourcesCursorLineSpeed", BasicType.Float },

                // Sounds
                { "PickUpResourcesSound", ISoundEffect.Instance },
                { "PutDownResourcesSound", ISoundEffect.Instance },

                // Eject Resources Tool Uses Clear Resources Cursor and Clear Sound

                // Actually Part of Move Resources Tool
                { "EjectResourcesSprite", Sprite.Instance },

                { "ConsumptionToggleButton", ToggledImageButton.Instance },
                { "SupplyToggleButton", ToggledImageButton.Instance },

                // Resource Transfer Tools For Part Selection
                { "PartHighlightNineSlice", NineSlice.Instance },
                { "PartHighlightTweenTime", BasicType.Float },
                { "SelectedPartNineSlice", NineSlice.Instance },
                { "SelectedMirroredPartNineSlice", NineSlice.Instance },
                { "TentativePartNineSlice", NineSlice.Instance },
                { "TentativeMirroredPartNineSlice", NineSlice.Instance },

                // These produce/consume a Supply Resouce and can be selected for the SupplyChain Overlays
                { "TentativeTargetNineSlice", NineSlice.Instance },

                // When used in Producer Overlay
                { "ProducerOverlayDimColor", Color.Instance },
                { "ProducerOverlayPulsingColorRange", Range.Instance(Color.Instance) },
                { "ProducerOverlayPulseInterval", Time.Instance },
                { "ProducerOverlaySelectedColor", Color.Instance },

                // When used in Consumer Overlay
                { "ConsumerOverlayDimColor", Color.Instance },
                { "ConsumerOverlayPulsingColorRange", Range.Instance(Color.Instance) },
                { "ConsumerOverlayPulseInterval", Time.Instance },
                { "ConsumerOverlaySelectedColor", Color.Instance },

                // Unselectable Tiles don't use NineSlice, instead it's lines and a recolored overlay sprite
                { "OverlayBackgroundSprite", Sprite.Instance },

                // This replaces Circular Resource Iconography for a Recolorable Arrow Shape that will be pointed in the
                // Direction of Resource Flow. Can base RGB on GenericResourceType
                { "GenericTypeOverlay", Sprite.Instance },

                // Clear Supply Target Button
                { "ClearSupplyTargetsIcon", Sprite.Instance },

                { "SupplierSelectionOutlineSprite", Sprite.Instance },
                { "SupplierSelectionFillSprite", Sprite.Instance },

                // Lines drawn between suppliers and consumers
                { "SupplyLineDim", CappedLine.Instance },
                { "SupplyLineFull", CappedLine.Instance },
                { "SupplyLineSelected", CappedLine.Instance },
                { "TentativeSupplyLine", CappedLine.Instance },

                // Supply Lines are animated for selected suppliers and consumers
                { "SupplyLineUSpeed", BasicType.Float },

                { "SupplyChainToolCursor", Cursor.Instance },
                { "SupplyChainToolSelectionCursor", Cursor.Instance },

                { "SupplierSelectSound", ISoundEffect.Instance },
                { "SupplierDeselectSound", ISoundEffect.Instance },
                { "AddSupplyTargetSound", ISoundEffect.Instance },
                { "RemoveSupplyTargetSound", ISoundEffect.Instance },

                { "ResourceTransferProgressAnimationSprite", Sprite.Instance },
            }
        );
    }
}
