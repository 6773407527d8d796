namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ZeroButtonDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ZeroButtonDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ZeroButtonDialog";
    
    /// <summary>
    /// Gets an instance of the <see cref="ZeroButtonDialog"/> class.
    /// </summary>
    public static readonly ZeroButtonDialog Instance = new();
    
    /// <summary>
    /// Has no button entries, so a Button entry in a ZeroButtonDialog is not accepted.
    /// BackgroundColor still comes from the copied base map.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "MessageLabel", Label.Instance }
        }
    );
}
