/*
 * Selects the angular drag solver validator by type name, accepting Exponential or Viscous in any
 * case. It also supplies the Leaf base that both solvers derive from.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Physics2D.Dynamics.Drag;

internal sealed class IAngularDragSolverRules : TypeValidatable
{
	public static readonly IAngularDragSolverRules Instance = new();

	public override string Name => "AngularDragSolver";

	public IAngularDragSolverRules() : base("Type") { }

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
	/// <summary>
	/// A name outside these two keys has no validator in this table.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
	{
		{ "Exponential", ExponentialAngularDragSolver.Instance },
		{ "Viscous", ViscousAngularDragSolver.Instance }
	});

	/// <summary>
	/// Unlike the particle updater Leaf, this one derives from the plain group base rather than the
	/// nullable one.
	/// </summary>
	internal abstract class Leaf : GroupValidatable
	{
		protected Leaf() { }
	}
}
