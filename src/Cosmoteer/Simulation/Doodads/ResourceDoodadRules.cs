/*
 * Defines the "Resource" doodad schema: the shared required entries plus a ResourceType that must
 * be a resource identifier, and an optional Quantity added to the shared optional ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class ResourceDoodadRules : DoodadRules.Leaf
{
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>(BaseRequired)
		{
			{ "ResourceType", ID<ResourceRules>.Instance }
		});
	
	/// <summary>
	/// Quantity is validated as a range of integers, not as a single int.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "Quantity", Range.Instance(BasicType.Int) }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly ResourceDoodadRules Instance = new ();
	
	public override String Name => "Resource";
}
