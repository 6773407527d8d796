namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="OneButtonTextEntryDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class OneButtonTextEntryDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "OneButtonTextEntryDialog";

    /// <summary>
    /// Gets an instance of the <see cref="OneButtonTextEntryDialog"/> class.
    /// </summary>
    public static readonly OneButtonTextEntryDialog Instance = new();
    
    /// <summary>
    /// Same as OneButtonDialog plus a TextEditField entry. Because the base map is copied,
    /// BackgroundColor remains valid here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "MessageLabel", Label.Instance },
            { "TextEditField", TextEditField.Instance },
            { "ButtonBox", LayoutBox.Instance },
            { "Button", Button.Instance }
        }
    );
}
