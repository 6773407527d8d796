/*
 * Defines the fields of the exponential linear drag solver. Both Coefficient and Exponent are
 * required floats, and MinDampingCoefficient is an optional float.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Physics2D.Dynamics.Drag;

internal sealed class ExponentialLinearDragSolver : ILinearDragSolverRules.Leaf
{
	public static readonly ExponentialLinearDragSolver Instance = new();

	/// <summary>
	/// Matches the "Exponential" key ILinearDragSolverRules uses to select this class.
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
