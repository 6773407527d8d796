/*
 * Validates a group whose concrete kind is chosen by a type field, named 'Type' unless the
 * constructor is given another name. It checks the group's own nodes, reads the type field's text,
 * and looks that text up in Types. The whole group is then handed to the matching validator.
 * Non-group input, a missing or non-field type entry, and an unknown type name each add an error
 * and stop.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer
{
    public abstract class TypeValidatable : Validatable
    {
        protected abstract ReadOnlyDictionary<string, Validatable> Types { get; }

        readonly string TypeFieldName;

        protected TypeValidatable(string typeFieldName = "Type")
        {
            TypeFieldName = typeFieldName;
        }

        protected sealed override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            if (childInfo.Child is not GroupNode groupNode)
            {
                ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(groupNode, childInfo.Context), ref ctx);

            // A null Child is treated as the missing-field case; otherwise the entry exists but is
            // not a FieldNode.
            if (!groupNode.TryGetNode(ref ctx, TypeFieldName, childInfo.Context, out ParentNode.ChildWithContext<INode> typeFieldInfo) || typeFieldInfo.Child is not FieldNode typeField)
            {
                ctx.AddError(childInfo.Child, typeFieldInfo.Child == null ? "'" + (groupNode.TryGetName(ref ctx) ?? "<file root>") + "' is missing required field 'Type'." : $"Unable to deserialize type of {groupNode.TryGetName(ref ctx) ?? "<file root>"} from Non-FieldNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            // ??= tags the field with this validator only if no other validator has claimed it
            // already.
            typeField.ValidateAs ??= this;

            if (!Types.TryGetValue(typeField.Value, out Validatable validatable))
            {
                ctx.AddError(groupNode, $"Unknown {Name} type '{typeField.Value}'.");
                return;
            }

            // The chosen validator receives the same group, type field included. Since
            // ValidatedNodes records each node with its validator, the group is not skipped for
            // the different validator.
            validatable.ValidateNode(new ParentNode.ChildWithContext<INode>(groupNode, childInfo.Context), ref ctx);
            return;
        }
    }
}
