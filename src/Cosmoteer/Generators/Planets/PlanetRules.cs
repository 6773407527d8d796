/*
 * Top-level planet rules, all required: the styles table and four default materials.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Planets;

internal sealed class PlanetRules : GroupValidatable
{
	public static readonly PlanetRules Instance = new();
	public override string Name => "Planet";
	/// <summary>
	/// The keys of Styles are checked as ID&lt;PlanetStyleRules&gt; and its values as
	/// PlanetStyleRules. "Key" and "Value" are passed as the entry names.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Styles", BasicType.Dictionary(Data.ID<PlanetStyleRules>.Instance, PlanetStyleRules.Instance, "Key", "Value") },
		{ "DefaultPlanetMaterial", Material.Instance },
		{ "DefaultWavesMaterial", Material.Instance },
		{ "DefaultHaloMaterial", Material.Instance },
		{ "DefaultRingMaterial", Material.Instance },
	});
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
