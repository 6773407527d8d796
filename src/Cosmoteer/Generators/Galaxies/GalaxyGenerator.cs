/*
 * Top-level galaxy generator schema: its one required node, Spawners, is an array whose elements
 * are each checked by the shared GalaxySpawner instance.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Galaxies;
using static ObjectText.Analyzer.BasicType;

using System.Collections.ObjectModel;

internal sealed class GalaxyGenerator : GroupValidatable
{
	public static readonly GalaxyGenerator Instance = new();
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>()
	{
		{ "Spawners", Array(GalaxySpawner.Instance) },
	});
	public override string Name => "GalaxyGenerator";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
