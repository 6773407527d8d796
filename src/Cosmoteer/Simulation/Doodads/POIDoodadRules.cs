/*
 * Defines the "POI" doodad schema. It keeps the shared required entries unchanged and adds HUD
 * icon sprites, a color override, a discovery default and an integer IndicatorSort to the shared
 * optional ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class POIDoodadRules : DoodadRules.Leaf
{
	/// <summary>
	/// Icon from BaseOptional and the two HudIcon keys added here are separate entries, and all
	/// three are checked as sprites.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "HudIcon", Sprite.Instance },
			{ "UndiscoveredHudIcon", Sprite.Instance },
			{ "OverrideHudIconColor", Color.Instance },
			{ "DefaultToUndiscovered", BasicType.Bool },
			{ "IndicatorSort", BasicType.Int }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => BaseRequired;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly POIDoodadRules Instance = new ();
	
	public override String Name => "POI";
}
