/*
 * Registers names per scope and gives each distinct name an integer index, and instances compare
 * by that index. Static fields exist once per closed generic type, so every T has its own tables
 * and counter, guarded by s_lock. ResetScope drops a scope's names, and because the counter only
 * grows, names registered there again get new indices.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Data;

internal class ID<T> : Validatable
{
	public static ID<T> Instance = new ID<T>();
	private readonly int _index;
	public override string Name => $"ID<{typeof(T).Name}>";
	internal ID() { }
	internal ID(string name) { }

	public ID(ref Context ctx, INode node, INode scopeNode)
	{
		var scopeKey = scopeNode.GetPathWithFile(ref ctx);
		_index = Register(ref ctx, node, scopeKey);
	}
	public static void ResetScope(ref Context ctx, INode scopeNode)
	{
		var canonicalKey = scopeNode.GetPathWithFile(ref ctx);
		using var _ = s_lock.EnterScope();
		s_scopeToNames.Remove(canonicalKey);
		s_scopeToIndices.Remove(canonicalKey);
	}

	public static bool Contains(string name, string scopeKey)
	{
		using var _ = s_lock.EnterScope();
		return s_scopeToNames.TryGetValue(scopeKey, out var names) && names.ContainsKey(name);
	}

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx) { }

	/// <summary>
	/// Gives the node's name (a listed field's value) its index in the scope, the same index each
	/// time the name comes again.
	/// </summary>
	private static int Register(ref Context ctx, INode node, string scopeKey)
	{
		var name = node is FieldNode field ? field.Value : node.TryGetName(ref ctx) ?? "";
		using var _ = s_lock.EnterScope();
		if (!s_scopeToNames.TryGetValue(scopeKey, out var names))
		{
			// Scope keys match case-insensitively, but names inside a scope match case-sensitively
			// with the default comparer.
			s_scopeToNames[scopeKey] = names = [];
			s_scopeToIndices[scopeKey] = [];
		}
		if (!names.TryGetValue(name, out var index))
		{
			// The counter is shared by all scopes: registering 'A' then 'B' in scope S1 gives 1
			// and 2, 'A' again gives 1, and 'A' in scope S2 gives 3.
			names[name] = index = s_nextIndex++;
			s_scopeToIndices[scopeKey][index] = name;
		}
		return index;
	}

	/// <summary>
	/// Instances built without a node keep index 0, which Register never hands out, so they all
	/// equal one another and ToString falls back to Name.
	/// </summary>
	public override bool Equals(object? obj) => obj is ID<T> other && other._index == _index;
	public override int GetHashCode() => _index;
	public override string ToString() => s_scopeToIndices.Values.Select(n => n.GetValueOrDefault(_index)).FirstOrDefault(n => n is not null) ?? Name;

	// Variables
	private static readonly Lock s_lock = new Lock();
	private static readonly Dictionary<string, Dictionary<string, int>> s_scopeToNames = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
	private static readonly Dictionary<string, Dictionary<int, string>> s_scopeToIndices = new Dictionary<string, Dictionary<int, string>>(StringComparer.OrdinalIgnoreCase);
	private static int s_nextIndex = 1;
}
