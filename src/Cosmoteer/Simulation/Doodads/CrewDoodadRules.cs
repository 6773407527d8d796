/*
 * Describes the "Crew" doodad. It reuses the shared doodad required entries unchanged and adds
 * optional name, appearance index and allegiance entries to the shared optional ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class CrewDoodadRules : DoodadRules.Leaf
{
	/// <summary>
	/// Copies every entry of BaseOptional and then adds five more. A key already in BaseOptional,
	/// such as "Icon", would make Add throw while the type initializes.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional
		= new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "Name", BasicType.String },
			{ "BodyTypeIndex", BasicType.Int },
			{ "SkinColorIndex", BasicType.Int },
			{ "HairColorIndex", BasicType.Int },
			{ "Allegiance", BasicType.Int }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly CrewDoodadRules Instance = new ();
	
	public override String Name => "Crew";
}
