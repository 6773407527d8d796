/*
 * Lists the nodes a Widget definition must contain and the validator applied to each. Names go in
 * one of two tables: _required, returned by RequiredNodes, and _requiredNullable, returned by
 * RequiredNullableNodes; the NullableGroupValidatable base decides how each table is enforced. The
 * first table holds shared resources such as shaders, cursors, text colors, sprites, sound
 * effects, fonts and blur settings. The second holds the default font and cursor and one style
 * entry per widget kind, many of which reuse the same validator under different names.
 * WidgetRules.Instance is the singleton that other rules use to refer to this schema.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Gui;
using ObjectText.Analyzer.Halfling.Graphics.Text;

namespace ObjectText.Analyzer.Cosmoteer.Gui;

/// <summary>
/// Validators appear both qualified, as Halfling.Gui.ScrollBox, and unqualified, as ScrollBox. An
/// unqualified name is looked up in ObjectText.Analyzer.Cosmoteer.Gui and its enclosing namespaces
/// before the using directives at the top of the file, so the two spellings are the same type only
/// if no closer declaration of that name exists. The group name is Widget, and the nullable table
/// also has a separate child key named Widget.
/// </summary>
internal sealed class WidgetRules : NullableGroupValidatable
{
    /// <summary>
    /// Static field initializers run in textual order, so this instance is created before the two
    /// tables below. The properties read the tables on each call, so they return the filled tables
    /// once type initialization has finished.
    /// </summary>
    public static readonly WidgetRules Instance = new();

    public override string Name => "Widget";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// Kept apart from RequiredNodes so the base class can treat these entries differently; moving
    /// a name between the two tables changes which rule the base applies to it.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> RequiredNullableNodes => _requiredNullable;

    /// <summary>
    /// Collection-initializer entries are added with Add. Repeating a key therefore throws
    /// ArgumentException during static initialization, and WidgetRules then fails with a
    /// TypeInitializationException on first use. Keys use the default case-sensitive string
    /// comparison, so a differently cased name counts as a new key. BlurPasses is the only plain
    /// integer here; every other entry is a resource or color validator.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "PulsingTextShader", Shader.Instance },
        { "RightClickCursor", Halfling.Windows.Cursor.Instance },
        { "InvalidCursor", Halfling.Windows.Cursor.Instance },
        { "GoodTextColor", Color.Instance },
        { "BadTextColor", Color.Instance },
        { "MoneyTextColor", Color.Instance },
        { "InsufficientMoneyTextColor", Color.Instance },
        { "MoneyRefundTextColor", Color.Instance },
        { "FameTextColor", Color.Instance },
        { "InsufficientFameTextColor", Color.Instance },
        { "FuelTextColor", Color.Instance },
        { "InsufficientFuelTextColor", Color.Instance },
        { "LimitedTextColor", Color.Instance },
        { "ResizerTLBRIcon", Sprite.Instance },
        { "ResizerTRBLIcon", Sprite.Instance },
        { "MoverIcon", Sprite.Instance },
        { "DialogOpenSoundEffect", Halfling.Audio.ISoundEffect.Instance },
        { "DialogCloseSoundEffect", Halfling.Audio.ISoundEffect.Instance },
        { "DragAndDropCompleteSoundEffect", Halfling.Audio.ISoundEffect.Instance },
        { "DisabledIconShader", Shader.Instance },
        { "PulsingIconShader", Shader.Instance },
        { "GrayscaleIconShader", Shader.Instance },
        { "BlurShader", Shader.Instance },
        { "BlurPasses", BasicType.Int },
        { "BlurFallbackMaterial", Material.Instance },
        { "ShadowFont", Font.Instance },
        { "GlowFont", Font.Instance },
        { "ShadowGlowFont", Font.Instance },
    });

    /// <summary>
    /// The key is the node name, and the value fixes the shape expected under it, so styled
    /// variants reuse a base widget's validator. TabButton, CodexItem and LeftTabButton are checked
    /// with ListItem, and the three Toggle…Button names and both expander buttons with
    /// ToggleButton. TwoButtonPasswordEntryDialog uses the TwoButtonTextEntryDialog validator, and
    /// all six Hamburger entries use MenuCategory. A new style entry needs the validator of the
    /// widget kind it configures, not one guessed from its own name.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _requiredNullable = new(new Dictionary<string, Validatable>
    {
        { "DefaultFont", Font.Instance },
        { "DefaultCursor", Halfling.Windows.Cursor.Instance },
        { "Widget", Halfling.Gui.Widget.Instance },
        { "StaticWidget", StaticWidget.Instance },
        { "DynamicWidget", DynamicWidget.Instance },
        { "SimpleBox", Halfling.Gui.SimpleBox.Instance },
        { "LayoutBox", Halfling.Gui.LayoutBox.Instance },
        { "ScrollBox", Halfling.Gui.ScrollBox.Instance },
        { "ListBox", Halfling.Gui.ListBox.Instance },
        { "WindowBox", Halfling.Gui.WindowBox.Instance },
        { "TabBox", Halfling.Gui.TabBox.Instance },
        { "TabButton", ListItem.Instance },
        { "TabPageBox", Halfling.Gui.ScrollBox.Instance },
        { "Label", Halfling.Gui.Label.Instance },
        { "Image", Halfling.Gui.Image.Instance },
        { "Button", Halfling.Gui.Button.Instance },
        { "SelectableButton", Halfling.Gui.SelectableButton.Instance },
        { "ToggledImageButton", Game.Gui.ToggledImageButton.Instance },
        { "ImageButton", Halfling.Gui.ImageButton.Instance },
        { "ListItem", ListItem.Instance },
        { "ImageListItem", ImageListItem.Instance },
        { "TreeItem", TreeItem.Instance },
        { "ToggleCheckButton", ToggleButton.Instance },
        { "ToggleRadioButton", ToggleButton.Instance },
        { "ToggleExpanderButton", ToggleButton.Instance },
        { "DropButton", DropButton.Instance },
        { "DropList", DropList.Instance },
        { "HorizontalScrollBar", Halfling.Gui.ScrollBar.Instance },
        { "VerticalScrollBar", Halfling.Gui.ScrollBar.Instance },
        { "HorizontalSlider", Halfling.Gui.ScrollBar.Instance },
        { "ProgressBar", Halfling.Gui.ProgressBar.Instance },
        { "SingleLineTextEditField", TextEditField.Instance },
        { "SingleLinePasswordTextEditField", TextEditField.Instance },
        { "MultiLineTextEditField", TextEditField.Instance },
        { "MultiLineWrappedTextEditField", TextEditField.Instance },
        { "MenuBar", MenuBar.Instance },
        { "MenuItem", MenuItem.Instance },
        { "MenuToggleCheckItem", MenuToggleItem.Instance },
        { "MenuToggleRadioItem", MenuToggleItem.Instance },
        { "MenuCategory", MenuCategory.Instance },
        { "MenuSubCategory", MenuSubCategory.Instance },
        { "MenuSeparator", MenuSeparator.Instance },
        { "ContextMenu", Halfling.Gui.ContextMenu.Instance },
        { "ToolTipLabel", Halfling.Gui.ToolTipLabel.Instance },
        { "ToolTipBox", Halfling.Gui.ToolTipBox.Instance },
        { "ZeroButtonDialog", Halfling.Gui.ZeroButtonDialog.Instance },
        { "OneButtonDialog", Halfling.Gui.OneButtonDialog.Instance },
        { "TwoButtonDialog", Halfling.Gui.TwoButtonDialog.Instance },
        { "ThreeButtonDialog", Halfling.Gui.ThreeButtonDialog.Instance },
        { "OneButtonTextEntryDialog", Halfling.Gui.OneButtonTextEntryDialog.Instance },
        { "TwoButtonTextEntryDialog", Halfling.Gui.TwoButtonTextEntryDialog.Instance },
        { "TwoButtonPasswordEntryDialog", Halfling.Gui.TwoButtonTextEntryDialog.Instance },
        { "HollowWidget", Halfling.Gui.StaticWidget.Instance },
        { "MaskedSimpleBox", Halfling.Gui.SimpleBox.Instance },
        { "MaskedLayoutBox", Halfling.Gui.LayoutBox.Instance },
        { "MaskedScrollBox", Halfling.Gui.ScrollBox.Instance },
        { "MaskedListBox", Halfling.Gui.ListBox.Instance },
        { "MaskedTabBox", Halfling.Gui.TabBox.Instance },
        { "BoxInnerShadow", Halfling.Gui.StaticWidget.Instance },
        { "SquareButton", Halfling.Gui.Button.Instance },
        { "FlatButton", Halfling.Gui.Button.Instance },
        { "OkayButton", Halfling.Gui.Button.Instance },
        { "GoodButton", Halfling.Gui.Button.Instance },
        { "BadButton", Halfling.Gui.Button.Instance },
        { "TitleBarButton", Halfling.Gui.Button.Instance },
        { "VerticalSeparator", Halfling.Gui.MenuSeparator.Instance },
        { "MainMenuButton", Halfling.Gui.Button.Instance },
        { "MainMenuIconButton", Halfling.Gui.ImageButton.Instance },
        { "SelectedMainMenuButton", Halfling.Gui.ImageButton.Instance },
        { "MainMenuCategory", MenuCategory.Instance },
        { "MainMenuItem", Halfling.Gui.MenuItem.Instance },
        { "CodexItem", ListItem.Instance },
        { "ToolButton", ImageListItem.Instance },
        { "IconItem", ImageListItem.Instance },
        { "PopoutButton", Halfling.Gui.ImageButton.Instance },
        { "FlatPopoutButton", Halfling.Gui.ImageButton.Instance },
        { "SwitchButton", Game.Gui.ToggledImageButton.Instance },
        { "OffAlertSwitchButton", Game.Gui.ToggledImageButton.Instance },
        { "OnAlertSwitchButton", Game.Gui.ToggledImageButton.Instance },
        { "FlatSwitchButton", Game.Gui.ToggledImageButton.Instance },
        { "FlatOffAlertSwitchButton", Game.Gui.ToggledImageButton.Instance },
        { "FlatOnAlertSwitchButton", Game.Gui.ToggledImageButton.Instance },
        { "LeftTabButton", ListItem.Instance },
        { "VerticalTabPageBox", ScrollBox.Instance },
        { "HorizontalExpanderButton", ToggleButton.Instance },
        { "VerticalExpanderButton", ToggleButton.Instance },
        { "CategoryBox", LayoutBox.Instance },
        { "FixedWindowBox", WindowBox.Instance },
        { "ProgressBarWhite", Halfling.Gui.ProgressBar.Instance },
        { "ThinProgressBarGood", Halfling.Gui.ProgressBar.Instance },
        { "ThinProgressBarBad", Halfling.Gui.ProgressBar.Instance },
        { "ThinProgressBarFame", Halfling.Gui.ProgressBar.Instance },
        { "ProgressDotEmpty", Halfling.Gui.Image.Instance },
        { "ProgressDotGood", Halfling.Gui.Image.Instance },
        { "ProgressDotBad", Halfling.Gui.Image.Instance },
        { "ProgressDotFame", Halfling.Gui.Image.Instance },
        { "StatBar", Halfling.Gui.ProgressBar.Instance },
        { "IdealStatBar", Halfling.Gui.StaticWidget.Instance },
        { "HamburgerMenuDown", Halfling.Gui.MenuCategory.Instance },
        { "HamburgerMenuUp", Halfling.Gui.MenuCategory.Instance },
        { "HamburgerButtonDown", Halfling.Gui.MenuCategory.Instance },
        { "HamburgerButtonUp", Halfling.Gui.MenuCategory.Instance },
        { "HamburgerFlatButtonDown", Halfling.Gui.MenuCategory.Instance },
        { "HamburgerFlatButtonUp", Halfling.Gui.MenuCategory.Instance },
        { "UndoButton", Halfling.Gui.ImageButton.Instance },
        { "RedoButton", Halfling.Gui.ImageButton.Instance },
        { "ArrowUpLeft", Halfling.Gui.ListItem.Instance },
        { "ArrowUp", Halfling.Gui.ListItem.Instance },
        { "ArrowUpRight", Halfling.Gui.ListItem.Instance },
        { "ArrowRight", Halfling.Gui.ListItem.Instance },
        { "ArrowDownRight", Halfling.Gui.ListItem.Instance },
        { "ArrowDown", Halfling.Gui.ListItem.Instance },
        { "ArrowDownLeft", Halfling.Gui.ListItem.Instance },
        { "ArrowLeft", Halfling.Gui.ListItem.Instance },
        { "PopoutConnector", Halfling.Gui.Image.Instance },
        { "DragCandidateNineSlice", Halfling.Gui.Components.WidgetNineSlice.Instance },
        { "DragHoverNineSlice", Halfling.Gui.Components.WidgetNineSlice.Instance },
    });
}
