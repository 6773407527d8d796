/*
 * Validates a PvP map type group: Generator must pass the simulation generator validator and
 * NameKey the KeyString check, while IsDefault may be given as a bool. The rule tables are static
 * read-only dictionaries shared by the single Instance.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp;

internal sealed class PvpMapType : GroupValidatable {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "Generator", SimulationGenerator.Instance },
		{ "NameKey", KeyString.Instance },
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>() {
		{ "IsDefault", BasicType.Bool },
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "PvpMapType";

	public static readonly PvpMapType Instance = new();
}
