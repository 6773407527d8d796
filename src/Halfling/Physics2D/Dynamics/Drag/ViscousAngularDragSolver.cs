/*
 * Defines the viscous angular drag solver, which requires one float, Coefficient, and overrides no
 * optional fields.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Physics2D.Dynamics.Drag;

internal sealed class ViscousAngularDragSolver : IAngularDragSolverRules.Leaf
{
	public static readonly ViscousAngularDragSolver Instance = new();

	/// <summary>
	/// Same string as the "Viscous" key in IAngularDragSolverRules.
	/// </summary>
	public override string Name => "Viscous";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Coefficient", BasicType.Float },
	});
}
