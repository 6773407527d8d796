/*
 * Registers the SameShipRetarget component name with a shared Instance and declares no node
 * tables, so its contents get only what the Leaf base class checks by default.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;

internal sealed class BulletSameShipRetargetRules : BulletComponentRules.Leaf
{
	public override string Name => "SameShipRetarget";

	public static readonly BulletSameShipRetargetRules Instance = new();
	public BulletSameShipRetargetRules() { }
}
