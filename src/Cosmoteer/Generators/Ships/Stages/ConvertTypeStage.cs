/*
 * Validates a ConvertTypeStage entry, which holds a list of From/To part conversions and three
 * float chance settings. Each list element is checked by the nested PartConversion validator,
 * which requires both ends of the conversion.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class ConvertTypeStage : GeneratorStage.Leaf
{
    public static readonly ConvertTypeStage Instance = new();

    /// <summary>
    /// Each Conversions element must pass PartConversion, so each element needs both From and To.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
    {
        { "Conversions", BasicType.Array(PartConversion.Instance) }
    });

    /// <summary>
    /// ChanceAtCenter, ChanceAtEdge and ChanceExponent are each checked only as floats. No range is
    /// enforced here.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>(BaseOptionalNullable)
    {
        { "ChanceAtCenter", BasicType.Float },
        { "ChanceAtEdge", BasicType.Float },
        { "ChanceExponent", BasicType.Float }
    });

    public override string Name => nameof(ConvertTypeStage);

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// This is a plain group that declares only required nodes. A conversion that lacks either From
    /// or To fails, and both must be PartRules IDs.
    /// </summary>
    internal sealed class PartConversion : GroupValidatable
    {
        public static readonly PartConversion Instance = new();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            { "From", ID<PartRules>.Instance },
            { "To", ID<PartRules>.Instance },
        });

        public override string Name => nameof(PartConversion);

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    }
}
