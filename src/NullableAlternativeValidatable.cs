/*
 * Extends AlternativeValidatable with nodes whose value may be a VoidNode, marking it explicitly
 * empty. A VoidNode counts as present but is never passed to its validator. After the base checks,
 * ValidateAllNodes runs the required nullable nodes, the optional nullable nodes, then the
 * optional and required alternative groups, in that order. Subclasses supply the four tables by
 * overriding properties, and each defaults to empty.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer
{
    public abstract class NullableAlternativeValidatable : AlternativeValidatable
    {
        /// <summary>
        /// Each pair lines up names with validators by index, and at most one name per group is
        /// expected. Each present, non-void name is validated, and two or more present names give a
        /// warning, not an error. Example: names {"A","B"} with both set warns listing 'A', 'B'.
        /// </summary>
        protected void ValidateAllOptionalNullableAlternativePairs(ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            foreach ((string[] names, Validatable[] types) in OptionalNullableAlternativePairs)
            {
                // Mismatched lengths would index past types or leave names unchecked, so the table
                // is rejected with an exception rather than reported as a document error.
                if (names.Length != types.Length)
                {
                    throw new InvalidOperationException($"Alternative pair mismatch: names has {names.Length} entries but types has {types.Length} entries in {GetType().Name}.");
                }

                List<string> definedNames = new List<string>();

                for (int i = 0; i < names.Length; i++)
                {
                    if (parentInfo.Child.TryGetNode(ref ctx, names[i], parentInfo.Context, out ParentNode.ChildWithContext<INode> node))
                    {
                        // A VoidNode is not validated but still counts as defined, so it satisfies
                        // the group and can take part in the multiple-definition warning.
                        if (node.Child is not VoidNode)
                        {
                            types[i].ValidateNode(node, ref ctx);
                        }
                        definedNames.Add(names[i]);
                    }
                }

                if (definedNames.Count > 1)
                {
                    ctx.AddWarning(parentInfo.Child, "Multiple properties of the same type are defined: '" + string.Join("', '", definedNames) + "'.");
                }
            }
        }

        /// <summary>
        /// Same walk as the optional form, except that a group with none of its names present is an
        /// error that lists every name the group allows.
        /// </summary>
        protected void ValidateAllRequiredNullableAlternativePairs(ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            foreach ((string[] names, Validatable[] types) in RequiredNullableAlternativePairs)
            {
                if (names.Length != types.Length)
                {
                    throw new InvalidOperationException($"Alternative pair mismatch: names has {names.Length} entries but types has {types.Length} entries in {GetType().Name}.");
                }

                List<string> definedNames = new List<string>();

                for (int i = 0; i < names.Length; i++)
                {
                    if (parentInfo.Child.TryGetNode(ref ctx, names[i], parentInfo.Context, out ParentNode.ChildWithContext<INode> node))
                    {
                        if (node.Child is not VoidNode)
                        {
                            types[i].ValidateNode(node, ref ctx);
                        }
                        definedNames.Add(names[i]);
                    }
                }

                if (definedNames.Count == 0)
                {
                    ctx.AddError(parentInfo.Child, "Must define one of '" + string.Join("', '", names) + "'.");
                }
                else if (definedNames.Count > 1)
                {
                    ctx.AddWarning(parentInfo.Child, "Multiple properties of the same type are defined: '" + string.Join("', '", definedNames) + "'.");
                }
            }
        }

        /// <summary>
        /// Sealed so that subclasses add rules only through the tables. The base checks always run
        /// first.
        /// </summary>
        protected sealed override void ValidateAllNodes(ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            base.ValidateAllNodes(parentInfo, ref ctx);

            foreach (KeyValuePair<string, Validatable> kvp in RequiredNullableNodes)
            {
                if (parentInfo.Child.TryGetNode(ref ctx, kvp.Key, parentInfo.Context, out ParentNode.ChildWithContext<INode> node))
                {
                    if (node.Child is not VoidNode)
                    {
                        kvp.Value.ValidateNode(node, ref ctx);
                    }
                }
                else
                {
                    ctx.AddError(parentInfo.Child, (parentInfo.Child.TryGetName(ref ctx) ?? "<file root>") + " is missing required node '" + kvp.Key + "'");
                }
            }

            foreach (KeyValuePair<string, Validatable> kvp in OptionalNullableNodes)
            {
                // A present but void optional node is accepted silently. Validatable's
                // OptionalNodes, by contrast, reports a VoidNode as an error.
                if (parentInfo.Child.TryGetNode(ref ctx, kvp.Key, parentInfo.Context, out ParentNode.ChildWithContext<INode> node) && node.Child is not VoidNode)
                {
                    kvp.Value.ValidateNode(node, ref ctx);
                }
            }

            ValidateAllOptionalNullableAlternativePairs(parentInfo, ref ctx);
            ValidateAllRequiredNullableAlternativePairs(parentInfo, ref ctx);
        }

        /// <summary>
        /// Each table defaults to a new empty one; a subclass overrides the property to supply
        /// entries.
        /// </summary>
        protected virtual ReadOnlyDictionary<string, Validatable> RequiredNullableNodes { get; } = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>());
        protected virtual ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; } = new ReadOnlyDictionary<string, Validatable>(new Dictionary<string, Validatable>());
        protected virtual (string[], Validatable[])[] RequiredNullableAlternativePairs { get; } = Array.Empty<(string[], Validatable[])>();
        protected virtual (string[], Validatable[])[] OptionalNullableAlternativePairs { get; } = Array.Empty<(string[], Validatable[])>();
    }
}
