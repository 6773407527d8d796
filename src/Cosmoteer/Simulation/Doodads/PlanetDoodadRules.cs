/*
 * Defines the "Planet" doodad schema by extending the shared doodad tables with style, texture
 * size, scale and distance entries. Scale settings are split: ScaleRange and DefaultScale are
 * required, while the random scale and every distance setting are optional. The nested
 * ProximityEffectsRules validates the optional ProximityEffects block and reuses the hit effect,
 * media effect and circle renderer schemas.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Planets;
using ObjectText.Analyzer.Cosmoteer.Ships;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

sealed class PlanetDoodadRules : DoodadRules.Leaf
{
	/// <summary>
	/// TextureSize takes an integer vector, ScaleRange takes a range of floats, and StyleID must
	/// name a planet style.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _required =
		new (new Dictionary<String, Validatable>(BaseRequired)
		{
			{ "StyleID", ID<PlanetStyleRules>.Instance },
			{ "TextureSize", IntVector2.Instance },
			{ "ScaleRange", Range.Instance(BasicType.Float) },
			{ "DefaultScale", BasicType.Float }
		});
	
	/// <summary>
	/// RenderStage is checked against the PlanetRenderStage enumeration. ProximityEffects hands the
	/// whole nested node to ProximityEffectsRules.Instance.
	/// </summary>
	static readonly ReadOnlyDictionary<String, Validatable> _optional =
		new (new Dictionary<String, Validatable>(BaseOptional)
		{
			{ "RandomScaleRange", Range.Instance(BasicType.Float) },
			{ "DistanceRange", Range.Instance(BasicType.Float) },
			{ "RandomDistanceRange", Range.Instance(BasicType.Float) },
			{ "DefaultDistance", BasicType.Float },
			{ "RenderStage", GameEnums.PlanetRenderStage },
			{ "IsLightSource", BasicType.Bool },
			{ "MinimapColorScale", Color.Instance },
			{ "ProximityEffects", ProximityEffectsRules.Instance }
		});
	
	protected override ReadOnlyDictionary<String, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
	
	public static readonly PlanetDoodadRules Instance = new ();
	
	public override String Name => "Planet";
	
	/// <summary>
	/// Derives from GroupValidatable directly rather than from DoodadRules.Leaf, so it carries no
	/// ID or CategoryKey entries.
	/// </summary>
	internal sealed class ProximityEffectsRules : GroupValidatable
	{
		/// <summary>
		/// Three keys take the same multi hit effect schema, one each for operational, structural
		/// and shield hits. IgnoreShipTypes is a set of ship identifiers.
		/// </summary>
		static readonly ReadOnlyDictionary<String, Validatable> _optional =
			new (new Dictionary<String, Validatable>
			{
				{ "InstantKillRadiusFactor", BasicType.Float },
				{ "EffectsRadiusFactor", BasicType.Float },
				{ "EffectsRadiusFactorShipQueryBuffer", BasicType.Float },
				{ "RaycastsPerDiameterPerSecond", BasicType.Float },
				{ "HitOperationalEffects", ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects.MultiHitEffectRules.Instance },
				{ "HitStructuralEffects", ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects.MultiHitEffectRules.Instance },
				{ "HitShieldEffects", ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects.MultiHitEffectRules.Instance },
				{ "EffectsScaleOverDistance", Range.Instance(BasicType.Float) },
				{ "EffectsDistanceExponent", BasicType.Float },
				{ "IgnoreShipTypes", BasicType.HashSet(ID<ShipRules>.Instance) },
				{ "MediaEffects", ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.MultiMediaEffectRules.Instance },
				{ "WarningCircle", CircleRenderer.Instance },
				{ "WarningCircleThicknessZoomExponent", BasicType.Float },
				{ "WarningMinimapCircle", CircleRenderer.Instance }
			});
		
		/// <summary>
		/// Supplies only OptionalNodes and leaves RequiredNodes to the base class.
		/// </summary>
		protected override ReadOnlyDictionary<String, Validatable> OptionalNodes => _optional;
		
		public static readonly ProximityEffectsRules Instance = new ();
		
		public override String Name => "ProximityEffects";
	}
}
