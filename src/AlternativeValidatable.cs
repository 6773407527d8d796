/*
 * Extends the base check of a group's entries with alternative groups, where each pair lists names
 * and, at the same index, the validator for that name. After base.ValidateAllNodes runs, optional
 * pairs are checked first and then required ones. Every name present is validated with its own
 * validator. A required pair with no name present is an error, and any pair with two or more
 * present is a warning.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System;
using System.Collections.Generic;

namespace ObjectText.Analyzer
{
    /// <summary>
    /// Adds alternative groups: names that stand for one setting. Exactly one name of a required
    /// group must be present and at most one of an optional group; more than one is a warning.
    /// </summary>
    public abstract class AlternativeValidatable : Validatable
    {
        protected override void ValidateAllNodes(ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            base.ValidateAllNodes(parentInfo, ref ctx);
            ValidateAlternativePairs(OptionalAlternativePairs, false, parentInfo, ref ctx);
            ValidateAlternativePairs(RequiredAlternativePairs, true, parentInfo, ref ctx);
        }

        /// <summary>
        /// Unequal arrays throw instead of being reported, because they are a fault of the
        /// subclass's tables, not of the checked text. For a group, TryGetNode also searches its
        /// bases, so an inherited name counts as defined.
        /// </summary>
        private void ValidateAlternativePairs((string[], Validatable[])[] pairs, bool required, ParentNode.ChildWithContext<ParentNode> parentInfo, ref Context ctx)
        {
            foreach ((string[] names, Validatable[] types) in pairs)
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
                        if (node.Child is VoidNode)
                        {
                            ctx.AddError(node.Child, "'" + names[i] + "' can not be a VoidNode.");
                        }
                        else
                        {
                            types[i].ValidateNode(node, ref ctx);
                        }
                        // A VoidNode still counts as defined, so "A;" alone satisfies a required
                        // pair while also getting the error above.
                        definedNames.Add(names[i]);
                    }
                }

                if (required && definedNames.Count == 0)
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
        /// Both tables are empty by default, so a subclass that overrides neither adds nothing to
        /// the base checks.
        /// </summary>
        protected virtual (string[], Validatable[])[] RequiredAlternativePairs { get; } = Array.Empty<(string[], Validatable[])>();
        protected virtual (string[], Validatable[])[] OptionalAlternativePairs { get; } = Array.Empty<(string[], Validatable[])>();
    }
}
