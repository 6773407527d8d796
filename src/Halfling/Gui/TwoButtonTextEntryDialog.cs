namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="TwoButtonTextEntryDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class TwoButtonTextEntryDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "TwoButtonTextEntryDialog";
    
    /// <summary>
    /// Gets an instance of the <see cref="TwoButtonTextEntryDialog"/> class.
    /// </summary>
    public static readonly TwoButtonTextEntryDialog Instance = new();
    
    /// <summary>
    /// Combines the two-button layout with a text entry field on top of the copied base map. A key
    /// repeated from the base map throws on first use of the type.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "MessageLabel", Label.Instance },
            { "TextEditField", TextEditField.Instance },
            { "OptionButtonsBox", LayoutBox.Instance },
            { "Option1Button", Button.Instance },
            { "Option2Button", Button.Instance }
        }
    );
}
