using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;

/// <summary>
/// Accepts any node without checks; the files give no form for a shader constant collection.
/// </summary>
internal sealed class ShaderConstantCollection : Validatable
{
	public static readonly ShaderConstantCollection Instance = new();

	public override string Name => nameof(ShaderConstantCollection);

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
	}
}
