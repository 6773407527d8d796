/*
 * Rules for surrounding one part with another: BasePlacePartsStage's tables copied and extended
 * with the part to add, the part to surround and an optional-nullable layer count.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;

internal sealed class SurroundWithPartsStage : BasePlacePartsStage
{
	public static readonly SurroundWithPartsStage Instance = new();
	public override string Name => "SurroundWithPartsStage";
	/// <summary>
	/// PartToAdd and PartToSurround both use ID&lt;PartRules&gt;.Instance and sit in the plain
	/// optional table, while Layers goes into the optional-nullable one.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptional)
		{
			{ "PartToAdd", ID<PartRules>.Instance },
			{ "PartToSurround", ID<PartRules>.Instance }
		});
	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
		new(new Dictionary<string, Validatable>(BasePlacePartsStage.BaseOptionalNullable)
		{
			{ "Layers", BasicType.Int}
		});
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}
