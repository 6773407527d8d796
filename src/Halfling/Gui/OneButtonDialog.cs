namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="OneButtonDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class OneButtonDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "OneButtonDialog";
    
    /// <summary>
    /// Gets an instance of the <see cref="OneButtonDialog"/> class.
    /// </summary>
    public static readonly OneButtonDialog Instance = new();
    
    /// <summary>
    /// Copies DialogBase's entries and then adds the single-button layout. A key repeated from the
    /// base map throws during type initialisation.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "MessageLabel", Label.Instance },
            { "ButtonBox", LayoutBox.Instance },
            { "Button", Button.Instance }
        }
    );
}
