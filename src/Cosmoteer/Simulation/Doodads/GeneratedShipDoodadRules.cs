/*
 * Defines the "GeneratedShip" doodad schema by extending both shared doodad tables: a ship
 * generator becomes required and an integer Allegiance becomes optional.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class GeneratedShipDoodadRules : DoodadRules.Leaf
{
	/// <summary>
	/// ID and CategoryKey are copied in from BaseRequired first. Then a Generator node is added and
	/// checked by the ship generator schema, unlike the ship doodad, which requires a ship file.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>(BaseRequired)
		{
			{ "Generator", ObjectText.Analyzer.Cosmoteer.Generators.Ships.ShipGenerator.Instance }
		});
	
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "Allegiance", BasicType.Int }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly GeneratedShipDoodadRules Instance = new ();
	
	public override String Name => "GeneratedShip";
}
