/*
 * Handles the AddMany mod action. It adds every child of the ManyToAdd list, or of the list a
 * ManyToAdd reference leads to, to the list at the AddTo path. If CreateIfNotExisting is set and
 * the path is missing, a list is created there. Each child is inserted as a "?" placeholder, given
 * a back-reference and then replaced by that child. The modified file is recorded once, before the
 * loop.
 */
#nullable enable
using System.Diagnostics.CodeAnalysis;
using JetBrains.Annotations;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

public class ModAddManyAction : ModAction
{
	public static readonly ModAddManyAction Instance = new();

	public override string ActionName => "AddMany";

	protected override void ApplyAction(ref Context ctx, GroupNode action)
	{
		LanguageServerState state = LanguageServerStateProvider.Instance;
		if (state.CosmoteerRules is null)
		{
			return;
		}

		if (
			!action.TryGetNode(
				ref ctx,
				"AddTo",
				out IGroupedNode? to
			)
			|| to is not FieldNode toFieldNode
		)
		{
			ctx.AddError(
				action,
				to is null
					? $"Action '{ActionName}' is missing required node 'AddTo'."
					: "'AddTo' must be a FieldNode."
			);
			return;
		}

		string toValue = toFieldNode.Value;

		// TryResolveListNode handles missing/invalid 'ManyToAdd' + reporting
		if (!TryResolveListNode(ref ctx, action, out ListNode? addList))
		{
			return;
		}

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"CreateIfNotExisting",
			out bool createIfNotExisting
		);

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"Index",
			out int? index
		);

		// Path lookup errors are reported on the AddTo node. The redirect is cleared on every exit
		// below.
		ctx.ErrorReportingRedirect = to;

		INode? target;
		if (createIfNotExisting)
		{
			// A miss in this lookup is expected, so it runs silently and falls through to
			// creation.
			ctx.Silent = true;

			if (
				!state.CosmoteerRules.TryFindAtPath(
					ref ctx,
					toValue,
					out target,
					true
				)
			)
			{
				ctx.Silent = false;

				target = state.CosmoteerRules.MakeAtPath(ref ctx, toValue);
				if (target is null)
				{
					ctx.ErrorReportingRedirect = null;
					return;
				}

				if (target is OTFile)
				{
					ctx.AddError(
						toFieldNode,
						"CreateIfNotExisting cannot be used if the path is a file root."
					);
					ctx.ErrorReportingRedirect = null;
					return;
				}

				// Unlike Add, a created target is always a ListNode, because AddMany only inserts
				// unnamed items.
				target = ListNode.Replace(ref ctx, target);
			}

			ctx.Silent = false;
		}
		else if (
			!state.CosmoteerRules.TryFindAtPath(
				ref ctx,
				toValue,
				out target,
				true
			)
		)
		{
			ctx.ErrorReportingRedirect = null;
			return;
		}

		ctx.ErrorReportingRedirect = null;

		// Files and groups are rejected here. Only lists can receive the items.
		if (target is not ListNode targetListNode)
		{
			ctx.AddError(
				to,
				"Target must be a ListNode to use an Add action on it."
			);
			return;
		}

		// The file is marked as modified even if no insertion below returns nodes.
		if (target.FileRoot?.FilePath is not null)
		{
			state.AddModifiedFile(target.FileRoot.FilePath, action);
		}
		else
		{
			state.LogInfo(
				$"Null at {action.TryGetName(ref ctx)} in {ActionName}"
			);
		}

		for (int i = 0; i < addList.LocalChildren.Count; i++)
		{
			IListedNode addChild = addList.LocalChildren[i];

			// A child that is a reference records the file it finally points to. An unresolved
			// reference is only logged and the child is still inserted.
			if (addChild is ReferenceNode addReference)
			{
				addReference.TryFindFinalTarget(ref ctx, out INode? addTarget);
				if (addTarget?.FileRoot is { } addFile)
				{
					state.AddModReferencedFiles(addFile.FilePath);
				}
				else
				{
					state.LogInfo(
						$"Null or Invalid at {action.TryGetName(ref ctx)} in {ActionName}"
					);
				}
			}

			#pragma warning disable RS0030 // Replace action node size placeholder
			// Offsetting by i keeps the source order. For example, Index 2 with three items puts
			// them at 2, 3 and 4. Without Index, each item is appended in turn.
			INode[] inserted =
				index.HasValue ? targetListNode.LocalChildren
					.Insert(ref ctx, index.Value + i, "?")
				: targetListNode.LocalChildren.Add(ref ctx, "?");
			#pragma warning restore RS0030

			// An insertion that yields no nodes skips only this child; the rest are still added.
			if (inserted.Length == 0)
			{
				continue;
			}

			inserted[0]
				.AddReferencedBy(
					new ModActionReferenceNode(ref ctx, toFieldNode)
				);

			ReferenceNode.Replace(ref ctx, inserted[0], addChild);
		}
	}

	/// <summary>
	/// Finds the ManyToAdd list. It accepts a ListNode given directly, or a reference whose final
	/// target is a ListNode. In any other case it reports whether the node is missing or names the
	/// type found, sets list to null and returns false.
	/// </summary>
	private bool TryResolveListNode(
		ref Context ctx,
		GroupNode action,
		[NotNullWhen(true)] out ListNode? list
	)
	{
		action.TryGetNode(ref ctx, "ManyToAdd", out IGroupedNode? allToAdd);

		if (
			allToAdd is ListNode listNodeValue
			&& (list = listNodeValue) is not null
		)
		{
			return true;
		}

		if (
			allToAdd is ReferenceNode { } addReference
			&& addReference.FindFinalTarget(ref ctx)
				is ListNode referencedAll
		)
		{
			return (list = referencedAll) is not null;
		}

		string error =
			allToAdd is null
				? $"Action '{ActionName}' is missing required node 'ManyToAdd'."
				: $"'ManyToAdd' must be a ListNode, but found '{allToAdd.GetType().Name}'.";
		ctx.AddError(action, error);
		list = null;
		return false;
	}
}
