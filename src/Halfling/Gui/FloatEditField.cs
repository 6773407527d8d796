using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="FloatEditField"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class FloatEditField : TextEditField
{ 
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    /// <inheritdoc />
    public override string Name => "FloatEditField";
    
    /// <summary>
    /// Gets an instance of the <see cref="FloatEditField"/> class.
    /// </summary>
    public static readonly FloatEditField Instance = new();
    
    /// <summary>
    /// All three values are required floats. No check here compares Value against MinValue or
    /// MaxValue, so only their types are validated.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "Value", BasicType.Float },
            { "MinValue", BasicType.Float },
            { "MaxValue", BasicType.Float }
        }
    );
}
