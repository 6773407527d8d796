/*
 * Applies a Remove mod action: the Remove field names a path into the loaded rules, and the node
 * found there is detached from its parent after the rules file that owns it is recorded as
 * modified.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

internal sealed class ModRemoveAction : ModAction {
	public static readonly ModRemoveAction Instance = new();

	public override string ActionName => "Remove";

	protected override void ApplyAction(ref Context ctx, GroupNode action) {
		var lsState = LanguageServerStateProvider.Instance;
		if (lsState.CosmoteerRules is null)
			return;

		if (!action.TryGetNode(ref ctx, "Remove", out var removeInfo) || removeInfo is not FieldNode removeField) {
			ctx.AddError(action, removeInfo is null ? $"Action 'Remove' is missing required node 'Remove'." : "'Remove' must be a FieldNode.");
			return;
		}

		var path = removeField.Value;

		// Lookup errors are shown on the Remove field, and the redirect is cleared on both the
		// failure and success paths.
		ctx.ErrorReportingRedirect = removeInfo;
		if (!lsState.CosmoteerRules.TryFindAtPath(ref ctx, path, out var target)) {
			ctx.ErrorReportingRedirect = null;
			return;
		}

		ctx.ErrorReportingRedirect = null;
		// Only a node that has a parent can be taken out of a parent's children, so a file root is
		// refused.
		if (target.Parent is null) {
			ctx.AddError(removeInfo, "Target can not be a file to use a Remove action on it.");
			return;
		}

		if (target.FileRoot?.FilePath is { } modifiedFile)
			lsState.AddModifiedFile(modifiedFile, action);
		else
			lsState.LogInfo($"Null at {action.TryGetName(ref ctx)} in {ActionName}");

		target.Parent.LocalChildren.Remove(ref ctx, target);
	}
}
