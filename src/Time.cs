using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;

/// <summary>
/// A duration in seconds, checked as a Float.
/// </summary>
internal sealed class Time : Validatable
{
	public static readonly Time Instance = new();

	public override string Name { get; } = "Time";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		BasicType.Float.ValidateNode(childInfo, ref ctx);
	}
}
