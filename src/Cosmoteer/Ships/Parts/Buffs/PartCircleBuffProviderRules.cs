/*
 * Rules for a circle buff provider. A Float BuffRadius is required. The inherited
 * BasePartBuffProviderRules options are copied and extended with a Vector2 BuffCenter, a BuffsSelf
 * flag and a Float Falloff.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;

internal sealed class PartCircleBuffProviderRules : BasePartBuffProviderRules {
	/// <summary>
	/// This table is not built from an inherited one, so BuffRadius is the only required entry it
	/// declares.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "BuffRadius", BasicType.Float }
	});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional) {
		{ "BuffCenter", Vector2.Instance },
		{ "BuffsSelf", BasicType.Bool },
		{ "Falloff", BasicType.Float }
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly PartCircleBuffProviderRules Instance = new();
	public override string Name => "CircleBuffProvider";
}
