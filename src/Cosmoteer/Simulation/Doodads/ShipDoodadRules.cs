/*
 * Defines the "Ship" doodad schema: the shared required entries plus a Ship node validated as a
 * ship file, with optional Allegiance and Invulnerable entries added to the shared optional ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class ShipDoodadRules : DoodadRules.Leaf
{
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>(BaseRequired)
		{
			{ "Ship", ShipFile.Instance }
		});
	
	/// <summary>
	/// Allegiance is an int here, as it is in the crew and generated ship schemas.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "Allegiance", BasicType.Int },
			{ "Invulnerable", BasicType.Bool }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly ShipDoodadRules Instance = new ();
	
	public override String Name => "Ship";
}
