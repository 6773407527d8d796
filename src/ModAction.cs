/*
 * Dispatches mod actions: each action group names its kind in an 'Action' field, which is looked
 * up in a fixed table of singleton handlers and then passed to that handler's ApplyAction.
 * Subclasses read their parameters through a helper that turns a field into a bool, int or string
 * and reports missing or malformed nodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Mods;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
public abstract class ModAction
{
	public abstract string ActionName { get; }

	protected abstract void ApplyAction(ref Context ctx, GroupNode action);

	/// <summary>
	/// Uses the default string comparer, so names match case-sensitively and 'add' is reported as
	/// unknown.
	/// </summary>
	static readonly ReadOnlyDictionary<string, ModAction> _types = new ReadOnlyDictionary<string, ModAction>(new Dictionary<string, ModAction>()
	{
		{"Add", ModAddAction.Instance },
		{"AddBase", ModAddBaseAction.Instance},
		{"AddMany", ModAddManyAction.Instance},
		{"Replace", ModReplaceAction.Instance},
		{"Overrides", ModOverridesAction.Instance},
		{"Remove", ModRemoveAction.Instance},
		{"RemoveMany", ModRemoveManyAction.Instance},
	});

	public static void ApplyPreLoadMods(ref Context ctx, GroupNode action)
	{
		if (!action.TryGetNode(ref ctx, "Action", out var actionNameNode))
		{
			ctx.AddError(action, $"Action is missing required node 'Action'.");
			return;
		}
		if (actionNameNode is not FieldNode actionName)
		{
			ctx.AddError(action, $"'Action' must be a FieldNode.");
			return;
		}
		var analysis = LanguageServerStateProvider.Instance;
		// When no rules are loaded, the method returns silently after the Action field checks and
		// no handler runs.
		if (analysis.CosmoteerRules == null)
			return;
		if (_types.TryGetValue(actionName.Value, out var type))
		{
			type.ApplyAction(ref ctx, action);
		}
		else
			ctx.AddError(actionName, $"Unknown Action type '{actionName.Value}'.");
	}

	/// <summary>
	/// Optional variant: a missing node returns false with no error, but a present node that is not
	/// a valid field still reports.
	/// </summary>
	protected bool TryGetOptionalNodeValue<T>(ref Context ctx, GroupNode group, string name, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out T? param)
	 => TryGetNodeValue(ref ctx, group, name, true, out param);

	bool TryGetNodeValue<T>(ref Context ctx, GroupNode group, string name, bool optional, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out T? param)
	{
		// param stays at its default on every path that returns false.
		param = default;
		if (!group.TryGetNode(ref ctx, name, out INode? n))
		{
			if (!optional)
				ctx.AddError(group, $"Action '{ActionName}' is missing required node '{name}'.");
			return false;
		}

		if (n is not FieldNode fn)
		{
			ctx.AddError(group, $"{name} must be a FieldNode.");
			return false;
		}

		// Nullable types are unwrapped first, so int? is converted the same way as int.
		var valueType = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);

		if (valueType == typeof(bool))
		{
			if (!BoolType.ValidateWithReturn(fn, ref ctx, out var result))
				return false;
			// Boxing through object lets the same cast serve both T and its nullable form.
			param = (T)(object?)result;
			return true;
		}
		if (valueType == typeof(int))
		{
			if (!IntType.ValidateWithReturn(fn, ref ctx, out var result))
				return false;
			param = (T)(object?)result;
			return true;
		}
		if (valueType == typeof(string))
		{
			param = (T)(object?)fn.Value;
			return true;
		}

		// Types other than bool, int and string throw instead of adding a diagnostic.
		throw new InvalidOperationException($"TryGetNodeValue does not support type '{typeof(T).Name}' from {n.GetPathWithFile(ref ctx)} at {group.GetPathWithFile(ref ctx)}.");
	}
}
