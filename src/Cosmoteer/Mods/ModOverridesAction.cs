/*
 * Applies an Overrides mod action to the loaded game rules. OverrideIn gives a path into the
 * rules, and each named child of the Overrides group replaces the same-named child of the target
 * group, or is added when the target has none. With CreateIfNotExisting, a missing target is first
 * created at the path and then turned into a group. Along the way, it records the mod file
 * supplying the overrides and the rules file being modified, and links the target back to the
 * OverrideIn field.
 */
namespace ObjectText.Analyzer.Cosmoteer.Mods;

using ObjectText.Misc;
using ObjectText.Nodes;
using System.Diagnostics.CodeAnalysis;

internal sealed class ModOverridesAction : ModAction {
	public static readonly ModOverridesAction Instance = new();

	public override string ActionName => "Overrides";

	protected override void ApplyAction(ref Context ctx, GroupNode action) {
		var lsState = LanguageServerStateProvider.Instance;
		// Without loaded rules there is nothing to apply the action to, so it returns without
		// reporting anything.
		if (lsState.CosmoteerRules is null)
			return;

		// The OverrideIn value is used as a path string, so it must be a plain field; the message
		// tells a missing node apart from a node of the wrong kind.
		if (!action.TryGetNode(ref ctx, "OverrideIn", out var overrideInInfo) || overrideInInfo is not FieldNode overrideInInfoField) {
			ctx.AddError(action, overrideInInfo is null ? $"Action 'Overrides' is missing required node 'OverrideIn'." : "'OverrideIn' must be a FieldNode.");
			return;
		}

		var path = overrideInInfoField.Value;

		if (!TryResolveGroupNode(ref ctx, action, out var overrideGroup))
			return;

		if (overrideGroup.FileRoot is { } modFileNode)
			lsState.AddModReferencedFiles(modFileNode.FilePath);
		else
			lsState.LogInfo($"Null at {action.TryGetName(ref ctx)} in {ActionName}");

		TryGetOptionalNodeValue(ref ctx, action, "CreateIfNotExisting", out bool createIfNotExisting);

		// Errors raised while resolving the path are shown on OverrideIn, and every exit below
		// clears this redirect again.
		ctx.ErrorReportingRedirect = overrideInInfo;
		INode? target;
		if (createIfNotExisting) {
			// The first lookup is expected to fail when the node is absent, so its errors are
			// muted before falling back to creation.
			ctx.Silent = true;

			if (!lsState.CosmoteerRules.TryFindAtPath(ref ctx, path, out target, true)) {
				ctx.Silent = false;
				target = lsState.CosmoteerRules.MakeAtPath(ref ctx, path);
				if (target is null) {
					ctx.ErrorReportingRedirect = null;
					return;
				}

				// A path that resolves to a file root is rejected before GroupNode.Replace is
				// applied.
				if (target is OTFile) {
					ctx.AddError(overrideInInfoField, $"CreateIfNotExisting cannot be used if the path is a file root.");
					ctx.ErrorReportingRedirect = null;
					return;
				}

				target = GroupNode.Replace(ref ctx, target);
			}

			ctx.Silent = false;
		}
		else if (!lsState.CosmoteerRules.TryFindAtPath(ref ctx, path, out target, true)) {
			ctx.ErrorReportingRedirect = null;
			return;
		}

		ctx.ErrorReportingRedirect = null;
		// This check covers targets from both lookup and creation, since only a group target can
		// receive named children.
		if (target is not GroupNode targetGroup) {
			ctx.AddError(overrideInInfo, "Target must be a file or GroupNode to use an Overrides action on it.");
			return;
		}

		target.AddReferencedBy(new ModActionReferenceNode(ref ctx, overrideInInfoField));

		if (target.FileRoot?.FilePath is { } modifiedFile)
			lsState.AddModifiedFile(modifiedFile, action);
		else
			lsState.LogInfo($"Null at {action.TryGetName(ref ctx)} in {ActionName}");

		foreach (var overrideChild in overrideGroup.LocalChildren) {
			var name = overrideChild.TryGetName(ref ctx);
			if (name is null) {
				lsState.LogError($"Internal error: Override child node has no name at {overrideChild.GetPathWithFile(ref ctx)}.");
				continue;
			}

			// A same-named child is replaced in place; otherwise a child is added from the name
			// followed by ';', and the first node created is then replaced.
			if (targetGroup.LocalChildren.TryGetNode(name, out var targetChild)) {
				ReferenceNode.Replace(ref ctx, targetChild, overrideChild);
			}
			else {
				var createdChild = targetGroup.LocalChildren.Add(ref ctx, name + ';');
				if (createdChild.Length > 0)
					ReferenceNode.Replace(ref ctx, createdChild[0], overrideChild);
			}
		}
	}

	/// <summary>
	/// Accepts Overrides either as a group or as a reference whose final target is a group. In any
	/// other case it adds one error on the action and returns false with a null group.
	/// </summary>
	private bool TryResolveGroupNode(ref Context ctx, GroupNode action, [NotNullWhen(returnValue: true)] out GroupNode? group) {
		action.TryGetNode(ref ctx, "Overrides", out var overrideNode);
		if (overrideNode is GroupNode resolvedOverrides) {
			group = resolvedOverrides;
			return group is not null;
		}

		if (overrideNode is ReferenceNode reference && reference.FindFinalTarget(ref ctx) is GroupNode resolvedFromRef) {
			group = resolvedFromRef;
			return group is not null;
		}

		string error = overrideNode is null
			? $"Action '{ActionName}' is missing required node 'Overrides'."
			: $"'Overrides' must be a GroupNode, but found '{overrideNode.GetType().Name}'.";
		ctx.AddError(action, error);
		group = null;
		return false;
	}
}
