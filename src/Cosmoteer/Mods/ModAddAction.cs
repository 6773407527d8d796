/*
 * Handles the Add mod action, which inserts one node into the rules tree. It reads the required
 * AddTo path and ToAdd node and the optional Name, CreateIfNotExisting, OnlyIfNotExisting and
 * Index fields, then resolves the path, creating it if asked. Next it checks that the target can
 * hold the entry and inserts a placeholder child. It records a mod reference and the modified
 * file, then replaces the placeholder with the ToAdd node. Each failed check reports an error or
 * returns early, so nothing is inserted.
 */
#nullable enable
using JetBrains.Annotations;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

internal sealed class ModAddAction : ModAction
{
	public static readonly ModAddAction Instance = new();

	public override string ActionName => "Add";

	protected override void ApplyAction(ref Context ctx, GroupNode action)
	{
		LanguageServerState state = LanguageServerStateProvider.Instance;
		if (state.CosmoteerRules is null)
		{
			return;
		}

		// AddTo must exist and be a FieldNode whose text is a path. The error text tells a missing
		// node apart from a node of the wrong kind.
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

		if (
			!action.TryGetNode(
				ref ctx,
				"ToAdd",
				out IGroupedNode? add
			)
		)
		{
			ctx.AddError(
				action,
				$"Action '{ActionName}' is missing required node 'ToAdd'."
			);
			return;
		}

		// When ToAdd is a reference, the file it finally points to is recorded as referenced by
		// the mod. A reference that cannot be resolved is only logged and does not stop the
		// action.
		if (add is ReferenceNode addReference)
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

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"Name",
			out string? name
		);

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"CreateIfNotExisting",
			out bool createIfNotExisting
		);

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"OnlyIfNotExisting",
			out bool onlyIfNotExisting
		);

		TryGetOptionalNodeValue(
			ref ctx,
			action,
			"Index",
			out int? index
		);

		// Errors raised while the path is resolved are reported on the AddTo node. The redirect is
		// cleared on every exit path below before other errors are added.
		ctx.ErrorReportingRedirect = to;

		INode? target;
		if (createIfNotExisting)
		{
			// The first lookup runs with Silent set because a miss is not an error here: the code
			// goes on to build the path with MakeAtPath.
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

				// A newly made node becomes a GroupNode when Name is given and a ListNode
				// otherwise, so that the ParentNode and Name checks below pass for it.
				target =
					name is not null
						? GroupNode.Replace(ref ctx, target)
						: ListNode.Replace(ref ctx, target);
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

		if (target is not ParentNode ownerNode)
		{
			ctx.AddError(
				to,
				"Target must be a file, GroupNode or ListNode to use an Add action on it."
			);
			return;
		}

		// Only list targets accept unnamed entries; a file or group needs a Name for the new
		// child.
		if (target is not ListNode && name is null)
		{
			ctx.AddError(
				to,
				"The 'Name' data field is required for Add action operations on file or GroupNode targets."
			);
			return;
		}

		// OnlyIfNotExisting applies only when a Name is given. An unnamed add to a list always
		// goes ahead.
		if (onlyIfNotExisting)
		{
			if (name is not null && ownerNode.LocalChildren.Contains(name))
			{
				return;
			}
		}

		// With Name = Foo the entry text is "Foo;". Without a Name it is the placeholder "?".
		// Either form is swapped for the ToAdd node at the end.
		string addValue = name is not null ? name + ";" : "?";

		INode[] inserted = index.HasValue
			? ownerNode.LocalChildren.Insert(ref ctx, index.Value, addValue)
			: ownerNode.LocalChildren.Add(ref ctx, addValue);

		if (inserted.Length == 0)
		{
			return;
		}

		// Insert or Add may return several nodes. Only the first gets the back-reference and is
		// replaced.
		inserted[0]
			.AddReferencedBy(new ModActionReferenceNode(ref ctx, toFieldNode));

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

		// This runs last, after the reference and the modified file are recorded on the
		// placeholder's position.
		ReferenceNode.Replace(ref ctx, inserted[0], add);
	}
}
