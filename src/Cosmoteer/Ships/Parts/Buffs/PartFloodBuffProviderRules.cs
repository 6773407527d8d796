/*
 * Rules for the flood-fill buff provider. It requires a BuffRegion checked by IPartRelativeRegion
 * and adds three entries to the inherited options: an optional limit region of the same kind, an
 * Int ChainLengthLimit and a BuffsSelf flag. Its Name is "FloodFillBuffProvider", which does not
 * follow the class name.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Regions;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;

internal sealed class PartFloodBuffProviderRules : BasePartBuffProviderRules {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "BuffRegion", IPartRelativeRegion.Instance }
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "FloodFillLimitRegion", IPartRelativeRegion.Instance },
		{ "ChainLengthLimit", BasicType.Int },
		{ "BuffsSelf", BasicType.Bool }
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartFloodBuffProviderRules Instance = new();
	public override string Name => "FloodFillBuffProvider";
}
