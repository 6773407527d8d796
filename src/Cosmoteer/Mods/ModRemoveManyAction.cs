/*
 * Applies a RemoveMany mod action: each field in the RemoveMany list is a path into the loaded
 * rules, and each node found is detached from its parent. Entries are handled independently, so a
 * wrong node kind, an unresolved path or a file-root target adds an error for that entry and moves
 * on to the next.
 */
using System.Diagnostics.CodeAnalysis;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

internal sealed class ModRemoveManyAction : ModAction {
	public static readonly ModRemoveManyAction Instance = new();

	public override string ActionName => "RemoveMany";

	protected override void ApplyAction(ref Context ctx, GroupNode action) {
		var lsState = LanguageServerStateProvider.Instance;
		if (lsState.CosmoteerRules is null)
			return;

		// The list may be given directly or through a reference that resolves to a list.
		if (!TryResolveListNode(ref ctx, action, out var removeList))
			return;

		foreach (var listEntry in removeList.LocalChildren) {
			if (listEntry is not FieldNode removeField) {
				ctx.AddError(listEntry, $"Each entry in 'RemoveMany' must be a FieldNode.");
				continue;
			}

			var path = removeField.Value;

			// Errors from resolving this path are shown on the list entry itself rather than on
			// the action.
			ctx.ErrorReportingRedirect = listEntry;
			if (!lsState.CosmoteerRules.TryFindAtPath(ref ctx, path, out var target)) {
				ctx.ErrorReportingRedirect = null;
				continue;
			}

			ctx.ErrorReportingRedirect = null;
			if (target.Parent is null) {
				ctx.AddError(listEntry, "Target can not be a file to use a Remove action on it.");
				continue;
			}

			// The modified file is recorded once for each entry that is removed, each time with
			// the same action.
			if (target.FileRoot?.FilePath is { } modifiedFile)
				lsState.AddModifiedFile(modifiedFile, action);
			else
				lsState.LogInfo($"Null at {action.TryGetName(ref ctx)} in {ActionName}");

			target.Parent.LocalChildren.Remove(ref ctx, target);
		}
	}

	/// <summary>
	/// Works like the Overrides resolver: it accepts a list or a reference ending at a list, and
	/// otherwise adds one error on the action and returns null.
	/// </summary>
	private bool TryResolveListNode(ref Context ctx, GroupNode action, [NotNullWhen(returnValue: true)] out ListNode? list) {
		action.TryGetNode(ref ctx, "RemoveMany", out var removeNode);
		if (removeNode is ListNode resolvedList) {
			list = resolvedList;
			return list is not null;
		}

		if (removeNode is ReferenceNode reference && reference.FindFinalTarget(ref ctx) is ListNode resolvedFromRef) {
			list = resolvedFromRef;
			return list is not null;
		}

		string error = removeNode is null
			? $"Action '{ActionName}' is missing required node 'RemoveMany'."
			: $"'RemoveMany' must be a ListNode, but found '{removeNode.GetType().Name}'.";
		ctx.AddError(action, error);
		list = null;
		return false;
	}
}
