using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Gui;

/// <summary>
/// Represents a <see langword="IntEditField"/> <see langword="ObjectText"/> <see cref="INode"/>.
/// </summary>
internal sealed class IntEditField : TextEditField
{ 
    /// <inheritdoc />

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    /// <inheritdoc />
    public override string Name => "IntEditField";
    
    /// <summary>
    /// Gets an instance of the <see cref="IntEditField"/> class.
    /// </summary>
    public static readonly IntEditField Instance = new();
    
    /// <summary>
    /// All three are required integers. Only their types are checked, so MinValue may exceed
    /// MaxValue without an error from this map.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "Value", BasicType.Int },
            { "MinValue", BasicType.Int },
            { "MaxValue", BasicType.Int }
        }
    );
}
