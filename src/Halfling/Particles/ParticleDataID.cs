/*
 * Checks a particle data identifier with the basic string validator and nothing more.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Halfling.Particles;

internal sealed class ParticleDataID : Validatable
{
	public static readonly ParticleDataID Instance = new();

	public override string Name => "ParticleDataID";

	protected override void Validate(ChildWithContext<INode> childInfo, ref Context ctx)
	{
		// ctx is passed on by ref, so any context changes the string check makes reach the caller.
		BasicType.String.ValidateNode(childInfo, ref ctx);
	}
}
