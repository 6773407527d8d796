/*
 * Declares the schema for the paint tool GUI data as one flat, fixed map from key name to the
 * validator for its value, exposed to the base class through the RequiredNodes override of a
 * shared singleton. Most keys take sprites, nine-slices, cursors or capped lines. MirrorLine
 * reuses MirrorLineRules, the favorites list checks each element with DecalGroupRules, and three
 * keys take sound effects. No optional or nullable keys are declared here, so every listed key is
 * required alike.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Paint
{
    /// <summary>
    /// Parsed data for PaintGui.json in data/gui
    /// </summary>
    internal sealed class PaintGuiRules : GroupValidatable
    {
        /// <summary>
        /// Group label, a plain string constant, so renaming the class leaves it unchanged.
        /// </summary>
        public override string Name => "PaintGui";
        /// <summary>
        /// Shared instance that other schemas can nest as a validator, the same way this map nests
        /// Sprite.Instance and the others.
        /// </summary>
        public static readonly PaintGuiRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// The collection initializer adds entries with Dictionary.Add, so a repeated key name
        /// throws ArgumentException during static initialization and the type fails to load. The
        /// ReadOnlyDictionary wraps the only reference to the inner dictionary, so the set cannot
        /// change afterwards. RemoveDecalXLineRectDeflate is the one numeric entry, checked as a
        /// plain float.
        /// </summary>
        private static new readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "PaintShipToolIcon", Sprite.Instance },

                { "LayerOnIcon", Sprite.Instance },
                { "LayerOffIcon", Sprite.Instance },
                { "LayerDragLine", CappedLine.Instance },

                { "MirrorLine", MirrorLineRules.Instance },
                { "RemoveDecalSprite", Sprite.Instance },
                { "GrabDecalSprite", Sprite.Instance },
                { "SelectDecalsSprite", Sprite.Instance },
                { "MirrorOffSprite", Sprite.Instance },
                { "MirrorOnSprite", Sprite.Instance },

                { "RemoveDecalNineSlice", NineSlice.Instance },
                { "RemoveDecalXLine", CappedLine.Instance },
                { "RemoveDecalXLineRectDeflate", BasicType.Float },

                { "GrabDecalNineSlice", NineSlice.Instance },
                { "GrabDecalCursor", Cursor.Instance },

                { "RemoveDecalCursor", Cursor.Instance },
                { "SelectDecalsCursor", Cursor.Instance },
                { "SelectedDecalNineSlice", NineSlice.Instance },
                { "SelectedMirroredDecalNineSlice", NineSlice.Instance },
                { "TentativeSelectedDecalNineSlice", NineSlice.Instance },
                { "TentativeSelectedMirroredDecalNineSlice", NineSlice.Instance },
                { "DecalSelectionOutlineSprite", Sprite.Instance },
                { "DecalSelectionFillSprite", Sprite.Instance },

                { "RotateLeftSprite", Sprite.Instance },
                { "RotateRightSprite", Sprite.Instance },
                { "FlipHorizontalSprite", Sprite.Instance },
                { "FlipVerticalSprite", Sprite.Instance },
                { "InvertSprite", Sprite.Instance },
                { "TrashcanSprite", Sprite.Instance },
                { "CopyDecalsSprite", Sprite.Instance },
                { "CutDecalsSprite", Sprite.Instance },
                { "PasteDecalsSprite", Sprite.Instance },
                { "DeleteDecalsSprite", Sprite.Instance },
                { "CancelPasteDecalsSprite", Sprite.Instance },

                { "PaintSchemeIcon", Sprite.Instance },

                { "FavoriteDecalsGroups", BasicType.Array(DecalGroupRules.Instance) },
                { "FavoriteSprite", Sprite.Instance },

                { "PaintSound", ISoundEffect.Instance },
                { "SetBasePaintSound", ISoundEffect.Instance },
                { "DeleteDecalSound", ISoundEffect.Instance },
            }
        );
    }
}
