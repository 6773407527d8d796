/*
 * Validates a FleetDistance group by handing its base class two fixed tables: Distance (float) and
 * NameFmtKey (string) are required, while IsDefault (bool) is optional. Both tables are built once
 * as static read-only dictionaries and shared by the single Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp;

internal sealed class FleetDistance : GroupValidatable {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "Distance", BasicType.Float },
		{ "NameFmtKey", BasicType.String },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
		{ "IsDefault", BasicType.Bool },
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "FleetDistance";

	public static readonly FleetDistance Instance = new();
}
