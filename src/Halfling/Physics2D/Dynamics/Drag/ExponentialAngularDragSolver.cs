/*
 * Defines the fields of the exponential angular drag solver. Coefficient and Exponent must both be
 * present as floats, while MinDampingCoefficient may be left out.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Physics2D.Dynamics.Drag;

internal sealed class ExponentialAngularDragSolver : IAngularDragSolverRules.Leaf
{
	public static readonly ExponentialAngularDragSolver Instance = new();

	/// <summary>
	/// Matches the "Exponential" key IAngularDragSolverRules uses to select this class.
	/// </summary>
	public override string Name => "Exponential";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Built without a comparer, so these required keys match case-sensitively.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Coefficient", BasicType.Float },
		{ "Exponent", BasicType.Float },
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
	{
		{ "MinDampingCoefficient", BasicType.Float },
	});
}
