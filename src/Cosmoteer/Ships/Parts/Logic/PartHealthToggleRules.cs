/*
 * Validation rules for a HealthToggle leaf. It requires a minimum and a maximum health fraction
 * and takes the base optional nodes as they are.
 */
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartHealthToggleRules : PartComponentRules.Leaf
{
    public static readonly PartHealthToggleRules Instance = new PartHealthToggleRules();
    public override string Name => "HealthToggle";

    /// <summary>
    /// Both bounds must be present, and each is checked only for being a float.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required =
        new(new Dictionary<string, Validatable>
            { { "MinHealthFraction", BasicType.Float }, { "MaxHealthFraction", BasicType.Float } });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
