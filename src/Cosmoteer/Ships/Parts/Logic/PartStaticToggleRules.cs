/*
 * Validation rules for a StaticToggle leaf. It requires a boolean ToggleOn and otherwise accepts
 * only the base optional nodes.
 */
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartStaticToggleRules : PartComponentRules.Leaf
{
    public static readonly PartStaticToggleRules Instance = new PartStaticToggleRules();
    public override string Name => "StaticToggle";

    /// <summary>
    /// ToggleOn is required, so leaving it out fails validation even though its type is a plain
    /// bool.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable> { { "ToggleOn", BasicType.Bool } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
