/*
 * Defines the schema the analyzer uses to check GUI widget definitions. Each widget kind is a
 * Validatable singleton, reached through a static Instance, that lists the child nodes it accepts
 * and the validator each child must pass. Widget holds the only widget-level Validate step: it
 * rejects non-group nodes, checks every child through the inherited ValidateAllNodes, and then
 * checks AnchorRect, which may take either of two shapes. The subclasses declared here override
 * only Name and their node tables. Each table is built at type initialization by copying a parent
 * table and adding keys, and the component types at the end plug into the same tables.
 */
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Gui.Components;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

namespace ObjectText.Analyzer.Halfling.Gui
{
    #region Type Groups
    /// <summary>
    /// Abstract grouping base with no members of its own; the protected constructor only chains to
    /// GroupValidatable, so instances can come only from derived types.
    /// </summary>
    internal abstract class GuiRoot : GroupValidatable
    {
        protected GuiRoot() : base()
        {
        }
    }
    #endregion Type Groups
    #region Validatables
    /// <summary>
    /// Root of the widget hierarchy. Its Validate method is the only widget-level check, so every
    /// subclass below reuses it unchanged and differs only in the OptionalNodes table it returns.
    /// </summary>
    internal class Widget : Validatable
    {
        /// <summary>
        /// Shared singleton that other tables reference instead of constructing validators per use;
        /// subclasses hide it with their own Instance of the derived type.
        /// </summary>
        public static readonly Widget Instance = new();
        public override string Name => "Widget";
        /// <summary>
        /// Order matters: the node kind is checked first, then all children are validated against
        /// the tables, and AnchorRect is checked last. AnchorRect is looked up separately because
        /// it is not a key in BaseOptional.
        /// </summary>
        protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
        {
            // Only a GroupNode has named children to validate. Any other node gets exactly one
            // error naming its runtime type, and nothing further is checked, because the pattern
            // variable is unassigned on this path.
            if (childInfo.Child is not GroupNode group)
            {
                ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            // Wraps the group with the caller's context so child lookups and errors are resolved
            // against the same context as the parent node.
            ValidateAllNodes(new ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);

            // TryGetNode receives ctx by reference, so the lookup itself can record diagnostics in
            // the shared context before the shape check below runs.
            if (group.TryGetNode(ref ctx, "AnchorRect", childInfo.Context, out ChildWithContext<INode> anchorRectChild))
            {
                // AnchorRect accepts two forms. A single field value is validated as an
                // AnchorPresets enum member, and any other node kind, such as a group, is handed
                // to the Rect validator.
                if (anchorRectChild.Child is FieldNode)
                {
                    GameEnums.AnchorPresets.ValidateNode(anchorRectChild, ref ctx);
                }
                else
                {
                    Rect.Instance.ValidateNode(anchorRectChild, ref ctx);
                }
            }
        }
        /// <summary>
        /// Key-to-validator table for children a widget may carry but need not. Keys are compared
        /// with the default string comparer, so they are case-sensitive. Position and size can be
        /// given as whole rects, as vectors, or as single floats, each in plain and Percentile
        /// variants; nothing here enforces that only one form is used.
        /// </summary>
        protected readonly static ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>()
        {
            { "Name", BasicType.String },

            { "Rect", Rect.Instance },

            { "Location", Vector2.Instance },
            { "Size", Vector2.Instance },

            { "X", BasicType.Float },
            { "Y", BasicType.Float },
            { "Width", BasicType.Float },
            { "Height", BasicType.Float },

            { "Left", BasicType.Float },
            { "Right", BasicType.Float },
            { "Top", BasicType.Float },
            { "Bottom", BasicType.Float },

            { "PercentileRect", Rect.Instance },

            { "PercentileLocation", Vector2.Instance },
            { "PercentileSize", Vector2.Instance },

            { "PercentileX", BasicType.Float },
            { "PercentileY", BasicType.Float },
            { "PercentileWidth", BasicType.Float },
            { "PercentileHeight", BasicType.Float },

            { "PercentileLeft", BasicType.Float },
            { "PercentileRight", BasicType.Float },
            { "PercentileTop", BasicType.Float },
            { "PercentileBottom", BasicType.Float },

            { "SelfActive", BasicType.Bool },
            { "SelfInputActive", BasicType.Bool },
            { "DockMode", GameEnums.DockMode },

            { "IgnoreInLayout", BasicType.Bool },

            { "InputBlockMode", GameEnums.InputBlockMode },

            { "RenderSettings", WidgetRenderSettings.Instance },
            { "Animator", Components.WidgetAnimator.Instance },
            { "Triggers", WidgetTriggerManager.Instance },

            { "ToolTips", Components.WidgetToolTips.Instance },
            { "ToolTipDisplay", IToolTipDisplay.Instance },

            { "AutoSize", Components.WidgetAutoSizeController.Instance },
            { "CustomShapeFunc", CustomShapeFunc.Instance },
            { "UserData", BasicType.Any }
        }.AsReadOnly();
        /// <summary>
        /// Derived classes that add keys override this property to return their own extended copy;
        /// returning a base table instead exposes only the base keys.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
        /// <summary>
        /// Validator bound to the RenderSettings key in BaseOptional; it is nested in Widget and
        /// exposed through its own singleton.
        /// </summary>
        internal sealed class WidgetRenderSettings : Validatable
        {
            public static readonly WidgetRenderSettings Instance = new();
            public override string Name => "WidgetRenderSettings";
            protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
            {
            }
        }
    }
    #region Component Widgets
    /// <summary>
    /// Adds nine-slice rendering to the base widget. It is the parent of most concrete kinds below,
    /// so its table is the usual starting point for extension.
    /// </summary>
    internal class StaticWidget : Widget
    {
        public static new readonly StaticWidget Instance = new();
        public override string Name => "StaticWidget";
        /// <summary>
        /// Built by copying Widget.BaseOptional and then calling Add for each new key. Because the
        /// initializer uses Add, repeating a key that already exists in the copied table throws
        /// during type initialization and makes the whole type unusable. The same rule holds for
        /// every extended table in this file.
        /// </summary>
        protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>(Widget.BaseOptional)
        {
            { "NineSlice", Components.WidgetNineSlice.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }
    #endregion Component Widgets
    #region Derived Widgets
    /// <summary>
    /// Static widget that also accepts a viewport controller.
    /// </summary>
    internal sealed class SceneViewportWidget : StaticWidget
    {
        public static new readonly SceneViewportWidget Instance = new();
        public override string Name => "SceneViewportWidget";
        /// <summary>
        /// Private and sealed, so no other type can extend this table; other tables copy from a
        /// protected BaseOptional instead.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(StaticWidget.BaseOptional)
        {
            { "ViewportController", Components.WidgetSceneViewportController.Instance },
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Button-based menu entry that can open a nested ScrollBox through its MenuBox key. It exposes
    /// a protected BaseOptional, so MenuSubCategory can extend it.
    /// </summary>
    internal class MenuCategory : Button
    {
        public static readonly MenuCategory Instance = new();
        public override string Name => "MenuCategory";
        /// <summary>
        /// Starts from Button.BaseOptional, which is resolved on the Button type, and adds keys for
        /// the icon, focus, drop target and the menu box with its rect controller.
        /// </summary>
        protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>(Button.BaseOptional)
        {
            { "IconRectController", Components.InnerRectProvider.Instance },
            { "IconSprite", Components.WidgetSingleSprite.Instance },
            { "IconBackingSprite", Components.WidgetSingleSprite.Instance },
            { "FocusController", Components.WidgetMenuFocusController.Instance },
            { "FocusStateAudio", Components.WidgetFocusStateAudio.Instance },
            { "DropTargetController", Components.WidgetDropTargetController.Instance },
            { "MenuBox", ScrollBox.Instance },
            { "MenuBoxRectController", Components.WidgetRelativeRectController.Instance },
            { "FocusedWidgetManager", FocusedWidgetManager.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Leaf menu entry. Unlike MenuCategory it carries no MenuBox, and it adds only
    /// CloseWhenClicked and the icon keys.
    /// </summary>
    internal sealed class MenuItem : Button
    {
        public static readonly MenuItem Instance = new();
        public override string Name => "MenuItem";
        /// <summary>
        /// Copies Button.BaseOptional directly rather than MenuCategory's table, so focus and
        /// menu-box keys are not accepted here.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(Button.BaseOptional)
        {
            { "CloseWhenClicked", BasicType.Bool },
            { "IconRectController", Components.InnerRectProvider.Instance },
            { "IconSprite", Components.WidgetSingleSprite.Instance },
            { "IconBackingSprite", Components.WidgetSingleSprite.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Adds no keys of its own. It shares StaticWidget's table, which makes a separator's accepted
    /// children identical to a StaticWidget's.
    /// </summary>
    internal sealed class MenuSeparator : StaticWidget
    {
        public static readonly MenuSeparator Instance = new();
        public override string Name => "MenuSeparator";
        /// <summary>
        /// The unqualified BaseOptional resolves to the nearest hiding field,
        /// StaticWidget.BaseOptional, so NineSlice is accepted here.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Nested category: everything MenuCategory accepts, plus arrow rendering keys.
    /// </summary>
    internal sealed class MenuSubCategory : MenuCategory
    {
        public static readonly MenuSubCategory Instance = new();
        public override string Name => "MenuSubCategory";
        /// <summary>
        /// Copies MenuCategory.BaseOptional, the only table in this file that builds on another
        /// table that was itself extended in this file.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(MenuCategory.BaseOptional)
        {
            { "ArrowRectController", Components.InnerRectProvider.Instance },
            { "ArrowNineSlice", Components.WidgetNineSlice.Instance },
            { "ArrowDisabledNineSlice", Components.WidgetNineSlice.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Menu entry built on ToggleButton. It repeats MenuItem's four extra keys, because MenuItem's
    /// table is private and MenuItem descends from Button, not ToggleButton.
    /// </summary>
    internal sealed class MenuToggleItem : ToggleButton
    {
        public static readonly MenuToggleItem Instance = new();
        public override string Name => "MenuToggleItem";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(ToggleButton.BaseOptional)
        {
            { "CloseWhenClicked", BasicType.Bool },
            { "IconRectController", Components.InnerRectProvider.Instance },
            { "IconSprite", Components.WidgetSingleSprite.Instance },
            { "IconBackingSprite", Components.WidgetSingleSprite.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Value, EmptyValue and FullValue are each checked only as floats; no ordering between them is
    /// checked here.
    /// </summary>
    internal sealed class ProgressBar : StaticWidget
    {
        public static readonly ProgressBar Instance = new();
        public override string Name => "ProgressBar";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(StaticWidget.BaseOptional)
        {
            { "ProgressNineSlice", Components.WidgetNineSlice.Instance },
            { "Fill", Components.FilledRectProvider.Instance },
            { "ProgressSpriteUVs", Components.WidgetSpriteUVManager.Instance },
            { "Value", BasicType.Float },
            { "EmptyValue", BasicType.Float },
            { "FullValue", BasicType.Float },
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Scroll bar made of increment and decrement buttons, two pagers and a paddle. Value,
    /// MinValue, MaxValue, Interval, IncrementAmount and PageSize are each checked only as a float,
    /// with no range relation enforced between them.
    /// </summary>
    internal sealed class ScrollBar : StaticWidget
    {
        public static readonly ScrollBar Instance = new();
        public override string Name => "ScrollBar";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(StaticWidget.BaseOptional)
        {
            { "DockedChildren", Components.WidgetDockedChildren.Instance },
            { "Children", Components.WidgetLayoutChildren.Instance },
            { "IncrementButton", ImageButton.Instance },
            { "DecrementButton", ImageButton.Instance },
            { "IncreasePager", Components.ScrollBarPager.Instance },
            { "DecreasePager", Components.ScrollBarPager.Instance },
            { "Paddle", Components.ScrollBarPaddle.Instance },

            { "Value", BasicType.Float },
            { "MinValue", BasicType.Float },
            { "MaxValue", BasicType.Float },
            { "Interval", BasicType.Float },

            { "IncrementAmount", BasicType.Float },
            { "PageSize", BasicType.Float }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Layout box with optional scroll bars. Several types below derive from it and copy its
    /// protected table.
    /// </summary>
    internal class ScrollBox : LayoutBox
    {
        public static readonly ScrollBox Instance = new();
        public override string Name => "ScrollBox";
        /// <summary>
        /// CornerWidget is validated as a plain StaticWidget, so only StaticWidget keys are
        /// accepted under it, not keys from any derived kind.
        /// </summary>
        protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>(LayoutBox.BaseOptional)
        {
            { "HorizontalScrollBar", ScrollBar.Instance },
            { "VerticalScrollBar", ScrollBar.Instance },
            { "CornerWidget", StaticWidget.Instance },

            { "ScrollBarController", Components.WidgetScrollBarController.Instance },
            { "ScrollWheelController", Components.WidgetScrollWheelController.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Button that carries selection state. It is the base of ToggleButton, which is why its table
    /// is protected rather than private.
    /// </summary>
    internal class SelectableButton : Button
    {
        public static readonly SelectableButton Instance = new();
        public override string Name => "SelectableButton";
        protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>(Button.BaseOptional)
        {
            { "SelectionController", Components.WidgetTriggeredSelectionController.Instance },
            { "SelectionStateAudio", Components.WidgetSelectionStateAudio.Instance },

            { "IsSelected", BasicType.Bool }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Static widget with a children collection and an optional nine-sliced mask.
    /// </summary>
    internal sealed class SimpleBox : StaticWidget
    {
        public static readonly SimpleBox Instance = new();
        public override string Name => "SimpleBox";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(StaticWidget.BaseOptional)
        {
            { "Children", Components.WidgetChildren.Instance },
            { "ChildMask", Components.NineSlicedMask.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Layout box whose tabs are described by a nested ListBox under TabsListBox.
    /// </summary>
    internal sealed class TabBox : LayoutBox
    {
        public static readonly TabBox Instance = new();
        public override string Name => "TabBox";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(LayoutBox.BaseOptional)
        {
            { "TabsListBox", ListBox.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Scroll box that wraps an inner text field under InternalTextField. It is not sealed, because
    /// ULongEditField reuses its table.
    /// </summary>
    internal class TextEditField : ScrollBox
    {
        public static readonly TextEditField Instance = new();
        public override string Name => "TextEditField";

        /// <summary>
        /// Validator for the InternalTextField child only; it holds the text, caret, selection,
        /// clipboard and focus components. MaxTextLength is checked only as an int, so zero or
        /// negative values are not rejected here.
        /// </summary>
        internal sealed class TextFieldWidget : DynamicWidget
        {
            public static readonly TextFieldWidget Instance = new();
            public override string Name => "TextFieldWidget";
            private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(DynamicWidget.BaseOptional)
            {
                { "StateEnabledTextRenderer", Components.WidgetTextRenderer.Instance },
                { "StateDisabledTextRenderer", Components.WidgetTextRenderer.Instance },
                { "Cursors", Components.WidgetInputStateCursors.Instance },

                { "FocusController", Components.WidgetMouseFocusController.Instance },
                { "FocusStateAudio", Components.WidgetFocusStateAudio.Instance },

                { "TextSelection", TextSelectionProvider.Instance },
                { "MouseTextSelector", Components.WidgetMouseTextSelector.Instance },
                { "KeyboardTextSelector", Components.WidgetKeyboardTextSelector.Instance },
                { "TextSelectionRenderer", Components.WidgetTextSelectionRenderer.Instance },

                { "TextCaretRenderer", Components.WidgetTextCaretRenderer.Instance },

                { "TextEditController", Components.WidgetTextEditController.Instance },
                { "ClipboardController", Components.WidgetTextClipboardController.Instance },

                { "Text", BasicType.String },
                { "MaxTextLength", BasicType.Int }
            }.AsReadOnly();
            protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        }
        /// <summary>
        /// Declared after the nested TextFieldWidget class. Reading TextFieldWidget.Instance here
        /// runs that class's static initializer first, so the value stored under the key is already
        /// built.
        /// </summary>
        protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>(ScrollBox.BaseOptional)
        {
            { "InternalTextField", TextFieldWidget.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Selectable button with four nine-slice states: selected, deselected, and the disabled form
    /// of each.
    /// </summary>
    internal class ToggleButton : SelectableButton
    {
        public static readonly ToggleButton Instance = new();
        public override string Name => "ToggleButton";
        protected static new readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new Dictionary<string, Validatable>(SelectableButton.BaseOptional)
        {
            { "ToggleRectController", Components.InnerRectProvider.Instance },
            { "SelectedNineSlice", Components.WidgetNineSlice.Instance },
            { "DeselectedNineSlice", Components.WidgetNineSlice.Instance },
            { "SelectedDisabledNineSlice", Components.WidgetNineSlice.Instance },
            { "DeselectedDisabledNineSlice", Components.WidgetNineSlice.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Scroll box holding a tooltip label and a second plain label.
    /// </summary>
    internal sealed class ToolTipBox : ScrollBox
    {
        public static readonly ToolTipBox Instance = new();
        public override string Name => "ToolTipBox";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(ScrollBox.BaseOptional)
        {
            { "TooltipLabel", ToolTipLabel.Instance },
            { "ScrollBindingLabel", Label.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Label that adds a display controller key.
    /// </summary>
    internal sealed class ToolTipLabel : Label
    {
        public static readonly ToolTipLabel Instance = new();
        public override string Name => "ToolTipLabel";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(Label.BaseOptional)
        {
            { "ToolTipDisplayController", Components.WidgetToolTipDisplayController.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Tree node built on a layout box. ShowToggle is validated as a ToggleButton and Item as a
    /// ListItem. Text and TextProvider are separate optional keys, and nothing here requires either
    /// one or forbids both.
    /// </summary>
    internal sealed class TreeItem : LayoutBox
    {
        public static readonly TreeItem Instance = new();
        public override string Name => "TreeItem";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(LayoutBox.BaseOptional)
        {
            { "ItemBox", LayoutBox.Instance },
            { "ShowToggle", ToggleButton.Instance },
            { "Item", ListItem.Instance },
            { "IsSelected", BasicType.Bool },
            { "Text", BasicType.String },
            { "TextProvider", ITextProvider.Instance },

            { "ManualShowToggle", BasicType.Bool }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }

    /// <summary>
    /// Text edit field for unsigned 64-bit values. It is the only type here that declares required
    /// nodes.
    /// </summary>
    internal sealed class ULongEditField : TextEditField
    {
        public static readonly ULongEditField Instance = new();
        public override string Name => "ULongEditField";

        /// <summary>
        /// Value, MinValue and MaxValue must parse as ULong. No check here relates Value to the
        /// bounds, so for example Value 5 with MinValue 10 passes this table.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new Dictionary<string, Validatable>()
        {
            { "Value", BasicType.ULong },
            { "MinValue", BasicType.ULong },
            { "MaxValue", BasicType.ULong }
        }.AsReadOnly();
        /// <summary>
        /// Returns only these three keys. Any required entries declared by ancestors are replaced,
        /// not merged.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// Resolves to TextEditField.BaseOptional, so InternalTextField and all ScrollBox keys
        /// remain optional here.
        /// </summary>
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Scroll box with a title area, a close button, and drag, resize and raise controllers.
    /// TitleText and TitleTextProvider are both accepted, and nothing here makes them exclusive.
    /// </summary>
    internal sealed class WindowBox : ScrollBox
    {
        public static readonly WindowBox Instance = new();
        public override string Name => "WindowBox";
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(ScrollBox.BaseOptional)
        {
            { "TitleBox", LayoutBox.Instance },
            { "TitleLabel", Label.Instance },
            { "CloseButton", ImageButton.Instance },

            { "DragController", Components.WidgetDragController.Instance },
            { "ResizeController", Components.WidgetResizeController.Instance },
            { "RaiseController", Components.WidgetRaiseController.Instance },
            { "TitleText", BasicType.String },
            { "TitleTextProvider", ITextProvider.Instance },
            { "AutoClose", BasicType.Bool }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }
    #endregion Derived Widgets
    #endregion Validatables
}

namespace ObjectText.Analyzer.Halfling.Gui.Components
{
    #region Widget Components
    /// <summary>
    /// Its table is WidgetComponent's BaseOptional with no additions; it is used by Widget's
    /// "Animator" key.
    /// </summary>
    internal sealed class WidgetAnimator : WidgetComponent
    {
        public static readonly WidgetAnimator Instance = new();
        public override string Name => "WidgetComponentOptional";
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    }

    /// <summary>
    /// Component bound to activation changes, with two sound slots and an audio group.
    /// </summary>
    internal sealed class WidgetActiveStateAudio : WidgetComponent
    {
        public static readonly WidgetActiveStateAudio Instance = new();
        public override string Name => "WidgetActiveStateAudio";
        /// <summary>
        /// Extends the inherited WidgetComponent.BaseOptional. As with the widget tables, adding a
        /// key that the inherited table already holds throws during type initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new Dictionary<string, Validatable>(BaseOptional)
        {
            { "ActivatedSound", ISoundEffect.Instance },
            { "DeactivatedSound", ISoundEffect.Instance },

            { "AudioGroup", AudioGroup.Instance }
        }.AsReadOnly();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    }
    #endregion Widget Components
}
