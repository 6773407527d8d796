/*
 * Validates 2-, 3- and 4-component vectors, float or integer, through one abstract Vector class.
 * Each sealed subclass only fixes the component count and the integer flag and exposes a
 * singleton. A vector can be written inline as a list or as a group with X, Y, Z and W keys, and
 * each component is then checked by ValidateScalar, as an int or a float depending on the flag.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

using System.Linq;

namespace ObjectText.Analyzer;

internal abstract class Vector : Validatable
{
	/// <summary>
	/// Indexed by component count, so row 2 holds X and Y and row 4 holds all four names; a count
	/// above 4 would index past the end.
	/// </summary>
	private static readonly string[][] ComponentNames =
	[
		[],
		["X"],
		["X", "Y"],
		["X", "Y", "Z"],
		["X", "Y", "Z", "W"],
	];

	private readonly int _components;
	private readonly bool _integerOnly;

	protected Vector(int components, bool integerOnly)
	{
		_components = components;
		_integerOnly = integerOnly;
	}

	/// <summary>
	/// For example (3, true) gives IntVector3 and (2, false) gives Vector2.
	/// </summary>
	public override string Name => _integerOnly ? $"IntVector{_components}" : $"Vector{_components}";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case FieldNode:
				return;

			//Inline Syntax
			case ListNode list:
			{
				var children = list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(static c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
				// The list length must equal the component count; a Vector3 given [1, 2] reports
				// 'requires exactly 3 values but found 2' and no value is checked.
				if (children.Count != _components)
				{
					ctx.AddError(list, $"Vector{_components} requires exactly {_components} values but found {children.Count}.");
					return;
				}

				for (int i = 0; i < children.Count; i++)
				{
					ValidateScalar(children[i], ref ctx);
				}

				return;
			}

			//Multi-Line Syntax - X, Y, [Z, W]
			case GroupNode group:
			{
				var names = ComponentNames[_components];
				for (int i = 0; i < names.Length; i++)
				{
					// A missing key, or one with no node, is reported and the loop continues, so a
					// Vector4 group lacking both Z and W gets one error for each; keys outside
					// this row of names are not inspected.
					if (!group.TryGetNode(ref ctx, names[i], childInfo.Context, out var component) || component.Child is null)
					{
						ctx.AddError(group, $"Vector{_components} group is missing component '{names[i]}'.");
						continue;
					}

					ValidateScalar(component, ref ctx);
				}

				return;
			}
		}

		ctx.AddError(childInfo.Child, $"Unable to deserialize {(_integerOnly ? "an Int" : "a ")}Vector{_components} from '{childInfo.Child.GetType().Name}'.");
	}

	/// <summary>
	/// Chooses the integer or float check from the flag set at construction.
	/// </summary>
	private void ValidateScalar(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		if (_integerOnly)
		{
			BasicType.Int.ValidateNode(childInfo, ref ctx);
			return;
		}

		BasicType.Float.ValidateNode(childInfo, ref ctx);
	}
}

internal sealed class Vector2 : Vector
{
	public static readonly Vector2 Instance = new();
	public Vector2() : base(2, false) { }
}

internal sealed class Vector3 : Vector
{
	public static readonly Vector3 Instance = new();
	public Vector3() : base(3, false) { }
}

internal sealed class Vector4 : Vector
{
	public static readonly Vector4 Instance = new();
	public Vector4() : base(4, false) { }
}

internal sealed class IntVector2 : Vector
{
	public static readonly IntVector2 Instance = new();
	public IntVector2() : base(2, true) { }
}

internal sealed class IntVector3 : Vector
{
	public static readonly IntVector3 Instance = new();
	public IntVector3() : base(3, true) { }
}

internal sealed class IntVector4 : Vector
{
	public static readonly IntVector4 Instance = new();
	public IntVector4() : base(4, true) { }
}
