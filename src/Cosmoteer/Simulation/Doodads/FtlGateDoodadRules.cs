/*
 * Defines the "FtlGate" doodad schema. It keeps the shared required entries unchanged and adds a
 * JumpEffectsSource vector to the shared optional entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class FtlGateDoodadRules : DoodadRules.Leaf
{
	/// <summary>
	/// Built by copying BaseOptional, so every base key stays optional here as well.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "JumpEffectsSource", Vector2.Instance }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly FtlGateDoodadRules Instance = new ();
	
	public override String Name => "FtlGate";
}
