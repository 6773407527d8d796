/*
 * Validates Buff value modifiers. Required and optional keys come from the shared Leaf tables, and
 * buff type names go through the alternative-pairs table below.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Buffs;

namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal class BuffModifier : ValueModifier.Leaf
{
	public static readonly BuffModifier Instance = new();
	/// <summary>
	/// Its one entry lists the names BuffTypeID and BuffType side by side, and both are checked
	/// with the same BuffType ID rule.
	/// </summary>
	private static readonly (string[] RequiredNodeNames, Validatable[] RequiredNodeRules)[]
		_requiredAlternative = [
			(["BuffTypeID", "BuffType"], [
				ID<BuffType>.Instance,
				ID<BuffType>.Instance
			])
		];
	public override string Name { get; } = "Buff";
	protected override ReadOnlyDictionary<string, Validatable?> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable?> OptionalNodes => BaseOptional;
	protected sealed override (string[], Validatable[])[]
		RequiredAlternativePairs => _requiredAlternative;
}
