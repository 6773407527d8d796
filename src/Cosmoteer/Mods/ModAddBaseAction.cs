/*
 * Handles the AddBase mod action, which appends the path of the BaseToAdd node to the inheritance
 * list of the group or list found at the AddBaseTo path. If Index is given, the entry is inserted
 * at that position instead. Unlike Add, it never creates a missing path. It records the reference
 * on the target itself.
 */
#nullable enable
using JetBrains.Annotations;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

internal sealed class ModAddBaseAction : ModAction
{
	public static readonly ModAddBaseAction Instance = new();

	public override string ActionName => "AddBase";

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
				"AddBaseTo",
				out IGroupedNode? to
			)
			|| to is not FieldNode toFieldNode
		)
		{
			ctx.AddError(
				action,
				to is null
					? $"Action '{ActionName}' is missing required node 'AddBaseTo'."
					: "'AddBaseTo' must be a FieldNode."
			);
			return;
		}

		string toValue = toFieldNode.Value;

		if (
			!action.TryGetNode(
				ref ctx,
				"BaseToAdd",
				out IGroupedNode? addBase
			)
		)
		{
			ctx.AddError(
				action,
				$"Action '{ActionName}' is missing required node 'BaseToAdd'."
			);
			return;
		}

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"Index",
			out int? index
		);

		// Path lookup errors are reported on the AddBaseTo node until the redirect is cleared.
		ctx.ErrorReportingRedirect = to;
		if (
			!state.CosmoteerRules.TryFindAtPath(
				ref ctx,
				toValue,
				out INode? target,
				true
			)
		)
		{
			ctx.ErrorReportingRedirect = null;
			return;
		}

		ctx.ErrorReportingRedirect = null;
		// Only GroupNodeEx and ListNodeEx have an inheritance list. Any other target is
		// rejected.
		InheritanceListNode? list = target switch
		{
			GroupNodeEx groupNodeEx => groupNodeEx.InheritanceList,
			ListNodeEx listNodeEx => listNodeEx.InheritanceList,
			_ => null,
		};

		if (list is null)
		{
			ctx.AddError(
				to,
				$"Target at '{target.GetPathWithFile(ref ctx)}' must be a GroupNode or ListNode for AddBase."
			);
			return;
		}

		// The inserted entry is the text path of BaseToAdd, including its file, not a copy of its
		// content. Both branches compute that path the same way.
		INode[] inserted = index.HasValue
			? list.LocalChildren.Insert(
				ref ctx,
				index.Value,
				addBase.GetPathWithFile(ref ctx)
			)
			: list.LocalChildren.Add(
				ref ctx,
				addBase.GetPathWithFile(ref ctx)
			);

		if (inserted.Length == 0)
		{
			return;
		}

		// The back-reference goes on the target whose bases changed, not on the new list entry.
		target.AddReferencedBy(new ModActionReferenceNode(ref ctx, toFieldNode));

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
	}
}
