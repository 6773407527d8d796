/*
 * Validates a proxy description node with custom logic on top of a key table. It first requires
 * the node to be a group, then checks the optional location and toggle keys. It then validates the
 * proxied components, either from a ProxyableComponents array or, when that key is absent, from
 * the same group treated as one component. The nested ProxyableComponent schema requires a
 * ComponentID and allows PartCriteria.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class ProxyRules : Validatable
{
    public static readonly ProxyRules Instance = new();

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        {"PartLocation", IntVector2.Instance},
        {"ProxyToggle", ID<PartComponentRules>.Instance},
        {"InvertProxyToggle", BasicType.Bool},
    });

    public override string Name => "Proxy";
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override void Validate(ChildWithContext<INode> childInfo, ref Misc.Context ctx)
    {
        // A non-group node gets one error and validation stops there, so none of the later checks
        // run on it.
        if(childInfo.Child is not GroupNode group)
        {
            ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
            return;
        }

        // The optional keys are checked against the group, with the caller's context carried
        // along.
        ValidateAllNodes(new(group, childInfo.Context), ref ctx);

        // With the array present, each element must be a ProxyableComponent. Without it, the group
        // itself must hold ComponentID, for example written directly beside PartLocation.
        if(group.TryGetNode(ref ctx, "ProxyableComponents", childInfo.Context, out var proxyableComponents))
        {
            BasicType.Array(ProxyableComponent.Instance).ValidateNode(proxyableComponents, ref ctx);
        }
        else
        {
            ProxyableComponent.Instance.ValidateNode(childInfo, ref ctx);
        }
    }

    /// <summary>
    /// Nullable group schema for one proxied component. It declares no optional table, only the
    /// required ID and the nullable criteria.
    /// </summary>
    internal sealed class ProxyableComponent : NullableGroupValidatable
    {
        public static readonly ProxyableComponent Instance = new();

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            {"ComponentID", ID<PartComponentRules>.Instance},
        });

        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
        {
            {"PartCriteria", RelativePartCriteria.Instance },
        });

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
    }
}
