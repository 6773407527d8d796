namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents the base optional nodes for an <see langword="ObjectText"/> <see cref="Validatable"/>
/// that inherits from the <see cref="DialogBase"/> class.
/// </summary>
internal abstract class DialogBase : GuiRoot
{
    /// <summary>
    /// Gets the optional nodes available to <see cref="DialogBase"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>
        {
            { "BackgroundColor", Color.Instance }
        }
    );

    /// <inheritdoc />    
    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
