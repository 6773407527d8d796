/*
 * Rules for the self buff provider. It overrides only OptionalNodes, returning BaseOptional
 * unchanged, and so adds no entries of its own to the inherited tables.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Buffs;

internal sealed class PartSelfBuffProviderRules : BasePartBuffProviderRules {
	/// <inheritdoc cref="BasePartBuffProviderRules.BaseOptional"/>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public static readonly PartSelfBuffProviderRules Instance = new();
	public override string Name => "SelfBuffProvider";
}
