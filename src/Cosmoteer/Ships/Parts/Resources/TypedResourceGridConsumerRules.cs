/*
 * Validates a typed resource grid consumer with exactly the node tables of ResourceConsumerRules;
 * only Name and Instance differ.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

internal sealed class TypedResourceGridConsumerRules : ResourceConsumerRules
{
	public static readonly TypedResourceGridConsumerRules Instance = new TypedResourceGridConsumerRules();

	/// <summary>
	/// Both overrides return the inherited tables unchanged, so a node added to the consumer base
	/// tables applies here as well.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => ResourceConsumerRules.BaseRequired;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => ResourceConsumerRules.BaseOptional;

	public override string Name => "TypedResourceGridConsumer";

	public TypedResourceGridConsumerRules() { }
}
