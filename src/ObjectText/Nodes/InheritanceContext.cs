/*
 * Maps nodes to the node that inherits from them. Recording or merging never changes an existing
 * context: each builds a new one copied from the old, so contexts already handed out keep their
 * mappings. The InheritanceUsed event lets a caller learn which mapping a lookup relied on.
 */
using System;
using System.Collections.Generic;

namespace ObjectText.Nodes;

public class InheritanceContext
{
    private readonly Dictionary<INode, INode> _inheritance;

    public event Action<INode, INode>? InheritanceUsed;

    public InheritanceContext()
    {
        _inheritance = [];
    }

    public InheritanceContext(InheritanceContext existing)
    {
        ArgumentNullException.ThrowIfNull(existing);

        _inheritance = new Dictionary<INode, INode>(existing._inheritance);
        // Copies the subscriber list too, so handlers attached to the original also fire for
        // lookups made through the copy.
        InheritanceUsed = existing.InheritanceUsed;
    }

    public INode? GetInheritor(INode parent, bool reportInheritanceUsed)
    {
        if (parent == null)
            throw new ArgumentNullException(nameof(parent));

        if (_inheritance.TryGetValue(parent, out INode? inheritor))
        {
            if (reportInheritanceUsed)
                InheritanceUsed?.Invoke(parent, inheritor);

            return inheritor;
        }

        return null;
    }

    public static void RecordInheritance(InheritanceContext? currentContext, INode parent, INode child, out InheritanceContext newContext)
    {
        if (parent == null)
            throw new ArgumentNullException(nameof(parent));

        if (child == null)
            throw new ArgumentNullException(nameof(child));

        newContext = currentContext != null ? new InheritanceContext(currentContext) : new InheritanceContext();
        newContext._inheritance[parent] = child;
    }

    public static void MergeContexts(InheritanceContext? fromContext, InheritanceContext? toContext, out InheritanceContext? newContext)
    {
        // Returns an existing instance instead of copying when there is nothing to merge, so the
        // caller may get toContext, fromContext or null itself.
        if (fromContext == null || ReferenceEquals(fromContext, toContext))
        {
            newContext = toContext;
            return;
        }

        if (toContext == null)
        {
            newContext = fromContext;
            return;
        }

        newContext = new InheritanceContext(toContext);
        // When both contexts map the same key, the entry from fromContext replaces the one from
        // toContext.
        foreach (KeyValuePair<INode, INode> pair in fromContext._inheritance)
            newContext._inheritance[pair.Key] = pair.Value;

        newContext.InheritanceUsed += fromContext.InheritanceUsed;
    }
}
