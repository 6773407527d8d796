/*
 * Extends the SelectableButton schema with optional nodes: selected-state nine-slices for the
 * normal, highlighted, pressed and disabled states, an image rect controller and an image sprite.
 * Required nodes are not overridden, so they come from SelectableButton as they are.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Gui;
using ObjectText.Analyzer.Halfling.Gui.Components;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui
{
    internal sealed class ToggledImageButton : SelectableButton
    {
        public override string Name => "ToggledImageButton";
        public static readonly ToggledImageButton Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        /// <summary>
        /// The inner dictionary starts as a copy of BaseOptional and then adds six keys with Add,
        /// so any of these keys already present in BaseOptional throws ArgumentException at type
        /// initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
        (
            new Dictionary<string, Validatable>(BaseOptional)
            {
                { "StateNormalSelectedNineSlice", WidgetNineSlice.Instance },
                { "StateHighlightedSelectedNineSlice", WidgetNineSlice.Instance },
                { "StatePressedSelectedNineSlice", WidgetNineSlice.Instance },
                { "StateDisabledSelectedNineSlice", WidgetNineSlice.Instance },
                { "ImageRectController", InnerRectProvider.Instance },
                { "ImageSprite", WidgetSingleSprite.Instance },
            }
        );
    }
}
