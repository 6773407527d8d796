/*
 * Defines two schemas for part-network overlay GUI data. The top-level group requires a default
 * route line, route hub and port, plus dictionaries that map IDs to overlay icons and to route
 * lines, each keyed by an ID validator typed for its value kind. PartNetworkOverlayIcon is the
 * nested validator reused for the hub, the port and the OverlayIcons values. It needs an atlas
 * sprite and accepts two offsets, a connection flag and a nullable colour factor.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui
{
    /// <summary>
    /// Parsed data for PartNetworkGui.json in data/gui
    /// </summary>
    internal sealed class PartNetworkGuiRules : GroupValidatable
    {
        public override string Name => "PartNetworkGui";
        public static readonly PartNetworkGuiRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// Keys in OverlayIcons are checked with ID&lt;PartNetworkOverlayIcon&gt; and keys in
        /// RouteLines with ID&lt;BasePartNetworkRouteLine&gt;, so the two dictionaries take IDs of
        /// different kinds. Both pass "Key" and "Value" as the name arguments.
        /// </summary>
        private static new readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                // Route Lines
                { "DefaultRouteLine", BasePartNetworkRouteLine.Instance },

                // Route Hub
                { "DefaultRouteHubSprite", PartNetworkOverlayIcon.Instance },

                // Port
                { "DefaultPortSprite", PartNetworkOverlayIcon.Instance },

                // IDs to Sprites
                { "OverlayIcons", BasicType.Dictionary(ID<PartNetworkOverlayIcon>.Instance, PartNetworkOverlayIcon.Instance, "Key", "Value") },
                { "OverlayIconMaterial", Material.Instance },
                { "OverlayIconsAtlasParams", AtlasTextureParams.Instance },

                // Codes to Route Lines
                { "RouteLines", BasicType.Dictionary(ID<BasePartNetworkRouteLine>.Instance, BasePartNetworkRouteLine.Instance, "Key", "Value") },
            }
        );
    }

    internal sealed class PartNetworkOverlayIcon : NullableGroupValidatable
    {
        /// <summary>
        /// nameof ties the reported name to the class name, so renaming the class changes it.
        /// </summary>
        public override string Name => nameof(PartNetworkOverlayIcon);
        public static readonly PartNetworkOverlayIcon Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "Sprite", AtlasSprite.Instance },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        /// <summary>
        /// These three keys may be left out. UnroutableColorFactor sits in the separate nullable
        /// list below.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
        (
            new Dictionary<string, Validatable>()
            {
                { "RouteLineOffset", BasicType.Float },
                { "EdgeOffset", BasicType.Float },
                { "DrawLineToEdgeWhenConnected", BasicType.Bool },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
        (
            new Dictionary<string, Validatable>()
            {
                { "UnroutableColorFactor", Color.Instance },
            }
        );
    }
}
