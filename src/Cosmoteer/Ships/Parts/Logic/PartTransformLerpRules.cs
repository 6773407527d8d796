/*
 * Schema for a chainable, operational TransformLerp component. ValueFrom, the ID of another part
 * component, is required, and start and end locations and rotations are optional. It also
 * overrides OptionalNullableNodes, passing the base nullable set through unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTransformLerpRules : OperationalChainablePartComponentRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "ValueFrom", ID<PartComponentRules>.Instance }
		});

	/// <summary>
	/// Locations are checked as Vector2 values and rotations as Direction values, on top of the
	/// base optionals.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "StartLocation", Vector2.Instance },
			{ "EndLocation", Vector2.Instance },
			{ "StartRotation", Direction.Instance },
			{ "EndRotation", Direction.Instance }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
	public static readonly PartTransformLerpRules Instance = new();
	public override string Name => "TransformLerp";
}
