/*
 * Rules for the whole-ship buff provider, adding only a BuffsSelf flag to a copy of the inherited
 * options. Its Name string is "WholeShipProvider".
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;

internal sealed class WholeShipBuffProviderRules : BasePartBuffProviderRules {
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "BuffsSelf", BasicType.Bool }
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly WholeShipBuffProviderRules Instance = new();
	public override string Name => "WholeShipProvider";
}
