namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ExceptionDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ExceptionDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ExceptionDialog";

    /// <summary>
    /// Gets an instance of the <see cref="ExceptionDialog"/> class.
    /// </summary>
    public static readonly ExceptionDialog Instance = new();
    
    /// <summary>
    /// Starts from a copy of DialogBase's entries, so BackgroundColor stays accepted. Adding a key
    /// that is already in the base map throws during type initialisation.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "ErrorLabel", Label.Instance },
            { "ExceptionField", TextEditField.Instance },
            { "ButtonBox", LayoutBox.Instance },
            { "Button", Button.Instance }
        }
    );
}
