namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="TwoButtonDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class TwoButtonDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "TwoButtonDialog";

    /// <summary>
    /// Gets an instance of the <see cref="TwoButtonDialog"/> class.
    /// </summary>
    public static readonly TwoButtonDialog Instance = new();
    
    /// <summary>
    /// Copies the base entries and has two option buttons. A third button name here would be
    /// reported as an unknown entry.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "MessageLabel", Label.Instance },
            { "OptionButtonsBox", LayoutBox.Instance },
            { "Option1Button", Button.Instance },
            { "Option2Button", Button.Instance }
        }
    );
}
