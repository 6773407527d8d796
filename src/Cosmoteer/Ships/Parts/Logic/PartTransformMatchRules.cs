/*
 * Schema for a TransformMatch component, which must name by ID the component whose transform it
 * matches. Options come in two tables. Plain optional keys hold thresholds and interpolation
 * flags. A separate OptionalNullableNodes table holds the speeds, the reset trigger and the rect,
 * circle and arc clamps, and each table is built on its matching base set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartTransformMatchRules : OperationalChainablePartComponentRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			{ "MatchTransformOf", ID<PartComponentRules>.Instance }
		});

	/// <summary>
	/// ToggleOnRotationThreshold is checked as an Angle, while ToggleOnLocationThreshold is a plain
	/// float.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			{ "InvertResetTransformWhen", BasicType.Bool },
			{ "ToggleOnLocationThreshold", BasicType.Float },
			{ "ToggleOnRotationThreshold", Angle.Instance },
			{ "InterpolateLocation", BasicType.Bool },
			{ "InterpolateRotation", BasicType.Bool }
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	/// <summary>
	/// Built from a copy of BaseOptionalNullable, so none of these keys may already exist there. A
	/// duplicate would throw when the type is initialized.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BaseOptionalNullable)
		{
			{ "MatchLocationSpeed", BasicType.Float },
			{ "MatchRotationSpeed", Angle.Instance },
			{ "ResetTransformWhen", ID<PartComponentRules>.Instance },
			{ "ResetLocationSpeed", BasicType.Float },
			{ "ResetRotationSpeed", Angle.Instance },
			{ "ClampLocationToRect", Rect.Instance },
			{ "ClampLocationToCircle", Circle.Instance },
			{ "ClampRotationToArc", Arc.Instance }
		});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	public static readonly PartTransformMatchRules Instance = new();
	public override string Name => "TransformMatch";
}
