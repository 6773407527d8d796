/*
 * Defines named validators for types that are not plain values, each reached through a shared
 * static Instance. Several forward the node to a basic validator (String, Bool or Char) so it is
 * checked in that shape, while the others leave Validate empty and accept any node without
 * reporting anything. The Name of each is its own class name, so that name appears in composite
 * names such as array or dictionary types built over it.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
/// <summary>
/// Checked exactly like a string, so the node only has to be a field.
/// </summary>
sealed class KeyString : Validatable
{
	/// <summary>
	/// One shared instance, used wherever this type is referenced.
	/// </summary>
	public static readonly KeyString Instance = new();
	public override string Name => nameof(KeyString);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.String.ValidateNode(childInfo, ref ctx);
	}
}
/// <summary>
/// Accepts any node: Validate adds no errors or warnings.
/// </summary>
sealed class ObjectID : Validatable
{
	public static readonly ObjectID Instance = new();
	public override string Name => nameof(ObjectID);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
/// <summary>
/// Only checked as a string; the text itself is not parsed or compiled here.
/// </summary>
sealed class CompiledCode : Validatable
{
	public static readonly CompiledCode Instance = new();
	public override string Name => nameof(CompiledCode);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.String.ValidateNode(childInfo, ref ctx);
	}
}
/// <summary>
/// Accepts any node, with no checks on shape or content.
/// </summary>
sealed class WidgetTriggerManager : Validatable
{
	public static readonly WidgetTriggerManager Instance = new();
	public override string Name => nameof(WidgetTriggerManager);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
/// <summary>
/// Accepts any node, with no checks on shape or content.
/// </summary>
sealed class ITextProvider : Validatable
{
	public static readonly ITextProvider Instance = new();
	public override string Name => nameof(ITextProvider);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
sealed class IToolTipDisplay : Validatable
{
	public static readonly IToolTipDisplay Instance = new();
	public override string Name => nameof(IToolTipDisplay);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
/// <summary>
/// Handed to the shared Bool validator, so whatever that validator rejects is reported for this
/// type too.
/// </summary>
sealed class CustomShapeFunc : Validatable
{
	public static readonly CustomShapeFunc Instance = new();
	public override string Name => nameof(CustomShapeFunc);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.Bool.ValidateNode(childInfo, ref ctx);
	}
}
/// <summary>
/// Handed to the shared Bool validator, the same as CustomShapeFunc.
/// </summary>
sealed class DragAndDropCondition : Validatable
{
	public static readonly DragAndDropCondition Instance = new();
	public override string Name => nameof(DragAndDropCondition);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.Bool.ValidateNode(childInfo, ref ctx);
	}
}
/// <summary>
/// Accepts any node; only the name is provided.
/// </summary>
sealed class InputButton : Validatable
{
	public static readonly InputButton Instance = new();
	public override string Name => nameof(InputButton);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
sealed class AudioGroup : Validatable
{
	public static readonly AudioGroup Instance = new();
	public override string Name => nameof(AudioGroup);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
sealed class IInputButton : Validatable
{
	public static readonly IInputButton Instance = new();
	public override string Name => nameof(IInputButton);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
sealed class IChildWidget : Validatable
{
	public static readonly IChildWidget Instance = new();
	public override string Name => nameof(IChildWidget);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
/// <summary>
/// Accepts any node; only the name is provided.
/// </summary>
sealed class RenderCallback : Validatable
{
	public static readonly RenderCallback Instance = new();
	public override string Name => nameof(RenderCallback);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
/// <summary>
/// Handed to the Char validator, so the node must be a field of at most one character.
/// </summary>
sealed class CharacterMask : Validatable
{
	public static readonly CharacterMask Instance = new();
	public override string Name => nameof(CharacterMask);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.Char.ValidateNode(childInfo, ref ctx);
	}
}
