/*
 * Validates value-combiner settings, which can take two forms. A bare field is checked as a
 * ValueCombineMode enum value. A group must carry a Type field whose value is looked up without
 * regard to case in a table of leaf validators, and the chosen leaf then checks the whole group.
 * The Leaf base class is a GroupValidatable, so each concrete combiner only lists its required and
 * optional keys.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObjectText.Analyzer.Cosmoteer.ValueCombination;

sealed class ValueCombinerRules : Validatable
{
    /// <summary>
    /// Keys match without regard to case, so a Type of "normalizedadd" also selects
    /// NormalizedAddCombinerRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
    {
        { "NormalizedAdd", NormalizedAddCombinerRules.Instance },
    });

    public static readonly ValueCombinerRules Instance = new();

    public override string Name => "ValueCombiner";

    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {
        switch (childInfo.Child)
        {
            case FieldNode fieldNode:
                {
                    // A bare field is read as a combine mode name rather than a full combiner
                    // group.
                    GameEnums.ValueCombineMode.ValidateNode(childInfo, ref ctx);
                    break;
                }
            case GroupNode groupNode:
                {
                    // The base group pass runs first, before the Type key is read.
                    ValidateAllNodes(new(groupNode, childInfo.Context), ref ctx);
                    if (!groupNode.TryGetNode(ref ctx, "Type", childInfo.Context, out var typeNode) || typeNode.Child is not FieldNode typeFieldNode)
                    {
                        // A null child means Type was absent. Otherwise Type was present but was
                        // not a field, such as a nested group.
                        ctx.AddError(childInfo.Child, typeNode.Child == null ? $"{groupNode.TryGetName(ref ctx)} is missing required field 'Type'." : $"Unable to deserialize type of {Name} from Non-FieldNode '{childInfo.Child.GetType().Name}'.");
                    }
                    else
                    {
                        if (_types.TryGetValue(typeFieldNode.Value, out var validator))
                        {
                            // The leaf gets the whole group, not only the Type node, so it checks
                            // every key the combiner declares.
                            validator.ValidateNode(childInfo, ref ctx);
                        }
                        else
                        {
                            // The error is attached to the group, so a misspelled type points at
                            // the combiner block.
                            ctx.AddError(groupNode, $"Unknown {Name} type '{typeFieldNode.Value}'.");
                        }
                    }
                    break;
                }
            // Any other node kind, such as a list, is reported as an error.
            default: ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'."); break;
        }
    }

    /// <summary>
    /// Base type for the group-shaped combiners, so that each one only declares its key tables.
    /// </summary>
    internal abstract class Leaf : GroupValidatable
    {

    }
}

/// <summary>
/// Only InverseValueExponent is required. ValueRange is checked as a range of floats, and the other
/// keys are optional flags and a float.
/// </summary>
sealed class NormalizedAddCombinerRules : ValueCombinerRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "InverseValueExponent", BasicType.Float },
    });
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>()
    {
        { "ValueRange", Range.Instance(BasicType.Float) },
        { "ReducePositiveValues", BasicType.Bool },
        { "ReduceNegativeValues", BasicType.Bool },
        { "MinFactor", BasicType.Float },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public override string Name => "NormalizedAdd";

    public static readonly NormalizedAddCombinerRules Instance = new();
}

/// <summary>
/// The only key is a required Mode, checked against the same ValueCombineMode enum that the
/// bare-field form uses.
/// </summary>
sealed class SimpleValueCombinerRules : ValueCombinerRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
    {
        { "Mode", GameEnums.ValueCombineMode },
    });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "SimpleValueCombiner";

    public static readonly SimpleValueCombinerRules Instance = new();
}
