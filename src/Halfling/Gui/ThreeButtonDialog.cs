namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="ThreeButtonDialog"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class ThreeButtonDialog : DialogBase
{
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <inheritdoc />
    public override string Name => "ThreeButtonDialog";

    /// <summary>
    /// Gets an instance of the <see cref="ThreeButtonDialog"/> class.
    /// </summary>
    public static readonly ThreeButtonDialog Instance = new();
    
    /// <summary>
    /// The three option buttons share the Button validator, and their names differ only by index. A
    /// repeated key throws during type initialisation.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "OuterBox", LayoutBox.Instance },
            { "MessageLabel", Label.Instance },
            { "OptionButtonsBox", LayoutBox.Instance },
            { "Option1Button", Button.Instance },
            { "Option2Button", Button.Instance },
            { "Option3Button", Button.Instance }
        }
    );
}
