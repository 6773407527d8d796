/*
 * Checks the group that defines media effect buckets. The node must be a GroupNode. Up to five
 * optional lists are then read in a fixed order: LowerBuckets, InteriorSurfaceBuckets,
 * MiddleBuckets, SurfaceBuckets and UpperBuckets. Each entry becomes an ID and gets an order
 * number from its list's own band. Every entry goes into one dictionary shared by all five lists,
 * so a name repeated in any later list is reported as a duplicate. A list that is not a ListNode,
 * or that runs past the end of its band, ends the whole check at once, and the lists after it are
 * not read.
 */
using System.Collections.Generic;
using System.Linq;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

/// <summary>
/// Stateless rules object; the shared Instance can be reused for every bucket group.
/// </summary>
internal sealed class MediaEffectBucketsRules : Validatable {
    public override string Name => "MediaEffectBuckets";

    public static readonly MediaEffectBucketsRules Instance = new();

    /// <summary>
    /// Handles each list in its own block with the same steps: read the children, work out an order
    /// number from the index, check it against the band's limit, build the ID and register it.
    /// </summary>
    protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx) {
        if (childInfo.Child is not GroupNode group) {
            ctx.AddError(childInfo.Child, $"Unable to deserialize a MediaEffectBucket from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
            return;
        }

        // Maps each bucket ID to its order number. Because it spans all five lists, a name is tied
        // to the first list and position where it appears.
        var ids = new Dictionary<ID<MediaEffectBucketsRules>, int>();

        // Tags the group with this rules object before any of its children are read.
        group.ValidateAs = this;

        // When LowerBuckets is absent, this block is skipped and the next list is tried.
        if (group.TryGetNode(ref ctx, "LowerBuckets", childInfo.Context, out var lowerBucketsChild)) {
            if (lowerBucketsChild.Child is not ListNode lowerBuckets) {
                ctx.AddError(childInfo.Child, $"Unable to deserialize LowerBuckets from Non-ListNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            // The children are turned into a list so that the loop can use Count and read by
            // index.
            var children = lowerBuckets.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ChildWithContext<INode>(c.Child, c.Context)).ToList();

            for (var i = 0; i < children.Count; i++) {
                // Lower buckets take negative orders: index 0 gives -1000 and index 999 gives -1,
                // so at most 1000 entries fit.
                var bucketOrder = i - 1000;

                // The 1001st entry (i = 1000) gives order 0, which is past the band, so this error
                // is raised.
                if (bucketOrder > -1) {
                    ctx.AddError(lowerBuckets, "Too many LowerBuckets buckets!");
                    // Returning here leaves the method, so the four later lists are never checked.
                    return;
                }

                // Builds the bucket's ID from the entry's node, read in the context of the
                // enclosing group.
                var id = new ID<MediaEffectBucketsRules>(ref ctx, children[i].Child, group);

                // TryAdd fails when the same ID was already added from this list or an earlier
                // one. The first order number is kept, and the loop goes on so every further
                // duplicate is reported.
                if (!ids.TryAdd(id, bucketOrder)) {
                    ctx.AddError(children[i].Child, $"Effect bucket {id} is already defined.");
                }
            }
        }

        if (group.TryGetNode(ref ctx, "InteriorSurfaceBuckets", childInfo.Context, out var interiorSurfaceBucketsChild)) {
            if (interiorSurfaceBucketsChild.Child is not ListNode interiorSurfaceBuckets) {
                ctx.AddError(childInfo.Child, $"Unable to deserialize InteriorSurfaceBuckets from Non-ListNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            var children = interiorSurfaceBuckets.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ChildWithContext<INode>(c.Child, c.Context)).ToList();

            for (var i = 0; i < children.Count; i++) {
                // Interior surface orders start at 1: index 0 gives 1, and index 96 gives 97.
                var bucketOrder = i + 1;

                // At most 97 entries; index 97 gives order 98 and raises the error.
                if (bucketOrder > 97) {
                    ctx.AddError(interiorSurfaceBuckets, "Too many InteriorSurfaceBuckets buckets!");
                    return;
                }

                var id = new ID<MediaEffectBucketsRules>(ref ctx, children[i].Child, group);

                if (!ids.TryAdd(id, bucketOrder)) {
                    ctx.AddError(children[i].Child, $"Effect bucket {id} is already defined.");
                }
            }
        }

        if (group.TryGetNode(ref ctx, "MiddleBuckets", childInfo.Context, out var middleBucketsChild)) {
            if (middleBucketsChild.Child is not ListNode middleBuckets) {
                ctx.AddError(childInfo.Child, $"Unable to deserialize MiddleBuckets from Non-ListNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            var children = middleBuckets.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ChildWithContext<INode>(c.Child, c.Context)).ToList();

            for (var i = 0; i < children.Count; i++) {
                // Middle orders run from 100 (index 0) to 1099 (index 999), so at most 1000
                // entries.
                var bucketOrder = i + 100;

                // Index 1000 gives 1100, which is past the limit, so checking stops here.
                if (bucketOrder > 1099) {
                    ctx.AddError(middleBuckets, "Too many MiddleBuckets buckets!");
                    return;
                }

                var id = new ID<MediaEffectBucketsRules>(ref ctx, children[i].Child, group);

                if (!ids.TryAdd(id, bucketOrder)) {
                    ctx.AddError(children[i].Child, $"Effect bucket {id} is already defined.");
                }
            }
        }

        if (group.TryGetNode(ref ctx, "SurfaceBuckets", childInfo.Context, out var surfaceBucketsChild)) {
            if (surfaceBucketsChild.Child is not ListNode surfaceBuckets) {
                ctx.AddError(childInfo.Child, $"Unable to deserialize SurfaceBuckets from Non-ListNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            var children = surfaceBuckets.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ChildWithContext<INode>(c.Child, c.Context)).ToList();

            for (var i = 0; i < children.Count; i++) {
                // Surface orders run from 2000 to 2999, which allows 1000 entries; index 1000
                // gives 3000 and fails.
                var bucketOrder = i + 2000;

                if (bucketOrder > 2999) {
                    ctx.AddError(surfaceBuckets, "Too many SurfaceBuckets buckets!");
                    return;
                }

                var id = new ID<MediaEffectBucketsRules>(ref ctx, children[i].Child, group);

                if (!ids.TryAdd(id, bucketOrder)) {
                    ctx.AddError(children[i].Child, $"Effect bucket {id} is already defined.");
                }
            }
        }

        if (group.TryGetNode(ref ctx, "UpperBuckets", childInfo.Context, out var upperBucketsChild)) {
            if (upperBucketsChild.Child is not ListNode upperBuckets) {
                ctx.AddError(childInfo.Child, $"Unable to deserialize UpperBuckets from Non-ListNode '{childInfo.Child.GetType().Name}'.");
                return;
            }

            var children = upperBuckets.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ChildWithContext<INode>(c.Child, c.Context)).ToList();

            for (var i = 0; i < children.Count; i++) {
                // Upper orders run from 4000 to 4999, which allows 1000 entries; index 1000 gives
                // 5000 and fails.
                var bucketOrder = i + 4000;

                if (bucketOrder > 4999) {
                    ctx.AddError(upperBuckets, "Too many UpperBuckets buckets!");
                    return;
                }

                var id = new ID<MediaEffectBucketsRules>(ref ctx, children[i].Child, group);

                if (!ids.TryAdd(id, bucketOrder)) {
                    ctx.AddError(children[i].Child, $"Effect bucket {id} is already defined.");
                }
            }
        }
    }
}
