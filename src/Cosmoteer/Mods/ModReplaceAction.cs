/*
 * Applies a Replace mod action: the Replace field gives a path into the loaded rules, and the With
 * node takes the place of the node found there. It also records the mod file holding With and the
 * rules file being changed, and links the target back to the Replace field.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

internal sealed class ModReplaceAction : ModAction {
	public static readonly ModReplaceAction Instance = new();

	public override string ActionName => "Replace";

	protected override void ApplyAction(ref Context ctx, GroupNode action) {
		var lsState = LanguageServerStateProvider.Instance;
		if (lsState.CosmoteerRules is null)
			return;

		if (!action.TryGetNode(ref ctx, "Replace", out var replaceInfo) || replaceInfo is not FieldNode replaceField) {
			ctx.AddError(action, replaceInfo is null ? $"Action 'Replace' is missing required node 'Replace'." : "'Replace' must be a FieldNode.");
			return;
		}

		var path = replaceField.Value;

		// With is not checked for its kind, so a node of any kind may replace the target.
		if (!action.TryGetNode(ref ctx, "With", out var withInfo)) {
			ctx.AddError(action, $"Action 'Replace' is missing required node 'With'.");
			return;
		}

		if (withInfo.FileRoot is { } modFileNode)
			lsState.AddModReferencedFiles(modFileNode.FilePath);
		else
			lsState.LogInfo($"Null at {action.TryGetName(ref ctx)} in {ActionName}");

		ctx.ErrorReportingRedirect = replaceInfo;
		if (!lsState.CosmoteerRules.TryFindAtPath(ref ctx, path, out var target)) {
			ctx.ErrorReportingRedirect = null;
			return;
		}

		ctx.ErrorReportingRedirect = null;

		// The back-reference to the Replace field is added to the node found at the path before
		// that node is swapped out.
		target.AddReferencedBy(new ModActionReferenceNode(ref ctx, replaceField));

		if (target.FileRoot?.FilePath is { } modifiedFile)
			lsState.AddModifiedFile(modifiedFile, action);
		else
			lsState.LogWarning($"Null at {action.TryGetName(ref ctx)} in {ActionName}");

		ReferenceNode.Replace(ref ctx, target, withInfo);
	}
}
