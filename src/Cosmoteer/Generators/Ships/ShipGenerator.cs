/*
 * Validates a ship generator definition. It must name an existing ship rules entry through
 * "ShipRulesID". It may list "Stages", and each element of that list is checked by GeneratorStage,
 * which picks a stage validator from the element's Type.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships;

internal sealed class ShipGenerator : GroupValidatable
{
    public static readonly ShipGenerator Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "ShipRulesID", ID<ShipRules>.Instance },
    });

    /// <summary>
    /// Stages may be left out. When present, each element is dispatched through
    /// GeneratorStage.Instance.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "Stages", BasicType.Array(GeneratorStage.Instance) }
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => nameof(ShipGenerator);
}
