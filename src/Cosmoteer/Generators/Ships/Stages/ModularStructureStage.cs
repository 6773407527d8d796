/*
 * Validates a ModularStructureStage entry, whose nullable nodes hold module count bounds and an
 * array of structure modules. Each module is checked by StructureModule.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages.Structural;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class ModularStructureStage : GeneratorStage.Leaf
{
    public static readonly ModularStructureStage Instance = new();

    /// <summary>
    /// Modules is placed in the nullable map, not the optional one, beside MinModules and
    /// MaxModules. Each element goes to StructureModule.Instance.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        { "MinModules", BasicType.Int },
        { "MaxModules", BasicType.Int },
        { "Modules", BasicType.Array(StructureModule.Instance) }
    });

    public override string Name => nameof(ModularStructureStage);

    /// <summary>
    /// Returns the Leaf map directly, so Name is the only optional key.
    /// </summary>
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => GeneratorStage.Leaf.BaseOptional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
