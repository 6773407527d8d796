/*
 * Validates a MapSize group, which must contain NameKey and TipKey, both checked by KeyString, and
 * a MapGenerator checked by the galaxy generator validator.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Modes;

internal sealed class MapSize : GroupValidatable {
	public static readonly MapSize Instance = new();

	public override string Name => "MapSize";

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "NameKey", KeyString.Instance },
		{ "TipKey", KeyString.Instance },
		{ "MapGenerator", GalaxyGenerator.Instance },
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
