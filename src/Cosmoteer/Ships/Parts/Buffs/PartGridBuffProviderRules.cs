/*
 * Rules for the grid buff provider. It requires an Int GridDistance and extends the inherited
 * options with AllowDiagonals, BuffsSelf and a Float Falloff; the circle provider shares the last
 * two entries.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;

internal sealed class PartGridBuffProviderRules : BasePartBuffProviderRules {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "GridDistance", BasicType.Int }
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "AllowDiagonals", BasicType.Bool },
		{ "BuffsSelf", BasicType.Bool },
		{ "Falloff", BasicType.Float }
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartGridBuffProviderRules Instance = new();
	public override string Name => "GridBuffProvider";
}
