/*
 * Defines the "Nebula" doodad schema: the shared required entries plus a NebulaID that must
 * identify a nebula type, with the shared optional table reused as it is.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Nebulas;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class NebulaDoodadRules : DoodadRules.Leaf
{
	static readonly ReadOnlyDictionary<String, Validatable> _required
		= new (new Dictionary<String, Validatable>(BaseRequired)
		{
			{ "NebulaID", ID<NebulaTypeRules>.Instance }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	/// <summary>
	/// Returns the shared BaseOptional instance itself rather than a copy, so Nebula declares no
	/// optional keys of its own.
	/// </summary>
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => BaseOptional;
	
	public static readonly NebulaDoodadRules Instance = new ();
	
	public override String Name => "Nebula";
}
