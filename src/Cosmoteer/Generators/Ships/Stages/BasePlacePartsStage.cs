/*
 * Forms an abstract base for the part-placing stages. It extends the Leaf maps with
 * ReplaceableParts as an optional node and ContiguousPathSearchLength as a nullable node. It also
 * holds a nested validator for per-rotation and per-flip weights. Subclasses that name
 * BaseOptional or BaseOptionalNullable get these extended maps, because the fields hide the Leaf
 * ones of the same names.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal abstract class BasePlacePartsStage : GeneratorStage.Leaf
{
    /// <summary>
    /// The source is qualified as GeneratorStage.Leaf.BaseOptional because unqualified BaseOptional
    /// would bind to this field itself, which is still null while its own initializer runs.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(GeneratorStage.Leaf.BaseOptional)
    {
        { "ReplaceableParts", BasicType.Array(ID<PartRules>.Instance) }
    });

    /// <summary>
    /// As above, the qualification reaches the Leaf map. The result is IsEnabled plus
    /// ContiguousPathSearchLength.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>(GeneratorStage.Leaf.BaseOptionalNullable)
    {
        { "ContiguousPathSearchLength", BasicType.Int }
    });

    /// <summary>
    /// Validates a weights group: eight nullable floats, one per rotation 0 to 3, each plain and
    /// flipped. Its optional nodes repeat ReplaceableParts and ContiguousPathSearchLength but start
    /// from an empty dictionary, so Name is not among them.
    /// </summary>
    internal sealed class RotationFlipWeightValues : NullableGroupValidatable
    {
        public static readonly RotationFlipWeightValues Instance = new();

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
            new Dictionary<string, Validatable>()
        {
            { "ReplaceableParts", BasicType.Array(ID<PartRules>.Instance) },
            { "ContiguousPathSearchLength", BasicType.Int },
        });

        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
        {
            { "RotZeroWeight", BasicType.Float },
            { "RotOneWeight", BasicType.Float },
            { "RotTwoWeight", BasicType.Float },
            { "RotThreeWeight", BasicType.Float },
            { "RotZeroFlippedWeight", BasicType.Float },
            { "RotOneFlippedWeight", BasicType.Float },
            { "RotTwoFlippedWeight", BasicType.Float },
            { "RotThreeFlippedWeight", BasicType.Float },
        });

        public override string Name => nameof(RotationFlipWeightValues);

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    }

    /// <summary>
    /// Re-abstracted here so each concrete placing stage must still supply both maps.
    /// </summary>
    protected override abstract ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

    protected override abstract ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
}
