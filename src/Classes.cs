/*
 * Defines three validators derived from Validatable, each named after its class and reached
 * through a shared static Instance. CharFilter applies the single-character rule of
 * BasicType.Char, while the other two report nothing from Validate.
 */
using ObjectText.Nodes;

namespace ObjectText.Analyzer;

internal sealed class CharFilter : Validatable
{
	/// <summary>
	/// Because nameof tracks the class, renaming the class also changes this reported name.
	/// </summary>
	public override string Name => nameof(CharFilter);
	
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Misc.Context ctx)
	{
		// The check is exactly the single-character rule of BasicType.Char; any error is reported
		// through ctx.
		BasicType.Char.ValidateNode(childInfo, ref ctx);
	}

	/// <summary>
	/// The class has no fields besides this one, so a single shared object can serve every use.
	/// </summary>
	public static readonly CharFilter Instance =  new();
}



internal sealed class TextSelectionProvider : Validatable
{
	public override string Name => nameof(TextSelectionProvider);
	
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Misc.Context ctx)
	{
	}

	public static readonly TextSelectionProvider Instance =  new();
}



internal sealed class FocusedWidgetManager : Validatable
{
	public override string Name => nameof(FocusedWidgetManager);

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Misc.Context ctx)
	{
	}

	public static readonly FocusedWidgetManager Instance =  new();
}
