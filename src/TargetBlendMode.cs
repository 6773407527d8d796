using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;

/// <summary>
/// Accepts any node without checks; the files give no form for a blend mode.
/// </summary>
internal sealed class TargetBlendMode : Validatable
{
	public static readonly TargetBlendMode Instance = new();

	public override string Name => nameof(TargetBlendMode);

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
