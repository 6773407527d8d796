/*
 * Declares the validation rule sets for career-mode definitions. Each set is a sealed
 * GroupValidatable that pairs key names with the validators for the values under those keys.
 * CareerModeRules is the top-level set, and its table refers to the GUI, map, difficulty, crew,
 * dialogue and exploration sets through their shared Instance fields, so those sets nest inside
 * it. Every set builds its tables once, as static read-only dictionaries, and returns them through
 * RequiredNodes and, where present, OptionalNodes. No set keeps per-instance state, so every
 * reference shares the single Instance of its class.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Comms;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;

using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Misc.Collectify;

/* Code is expected to be primarily initialize-once data structures,
 * and so AVOID using closures or concurrent collections when possible.
 * (Closures may capture the instance of 'this', which can be a memory leak.)
 * Closures are OK if they capture nothing and are 'static'-able.
 *
 * This is meant for initialization of many rules, this code shouldn't be copy-pasted into methods. Share the code through the lazy singleton references. */

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career {
	/// <summary>
	/// Rule set for the Gui entry of CareerModeRules. Its table mixes nested sets from the Comms
	/// and Missions namespaces with arrays. BasicType.Array wraps an element validator, so
	/// DangerLevelColorRules checks each entry of DangerLevelColors, and each entry of the two tier
	/// arrays is checked as an int.
	/// </summary>
	internal sealed class CareerModeGuiRules : GroupValidatable {
		/// <summary>
		/// This field is static, so every instance shares one table. Building it reads
		/// CommsGuiRules.Instance and MissionsGuiRules.Instance, which runs those classes' static
		/// initialisation before this dictionary exists.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("Comms", CommsGuiRules.Instance),
			("Missions", MissionsGuiRules.Instance),
			("DangerLevelColors", BasicType.Array(DangerLevelColorRules.Instance)),
			("TierValueMaximums", BasicType.Array(BasicType.Int)),
			("TierValueCombineOverhead", BasicType.Array(BasicType.Int)));

		/// <summary>
		/// Returns the shared table itself. Because it is a ReadOnlyDictionary, callers cannot add
		/// or remove keys through it.
		/// </summary>
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "CareerModeGui"; }

		/// <summary>
		/// Static initialisers run in textual order, and this field comes after _required. The
		/// table is therefore already built when this instance is constructed.
		/// </summary>
		public static readonly CareerModeGuiRules Instance = new CareerModeGuiRules();
		public CareerModeGuiRules(){}
	}

	/// <summary>
	/// Rule set for the Map entry of CareerModeRules. It has only two required keys: a sprite, and
	/// the Vector2 offset that goes with it.
	/// </summary>
	internal sealed class CareerModeMapRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("FriendliesPresentSprite", Sprite.Instance),
			("FriendliesPresentSpriteOffset", Vector2.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "CareerModeMap"; }

		public static readonly CareerModeMapRules Instance = new CareerModeMapRules();
		public CareerModeMapRules(){}
	}

	/// <summary>
	/// Top-level career rule set. Most keys map to a nested set, or to a collection wrapper around
	/// one, rather than to a plain value. Map sizes, starter ships, difficulty levels, techs and
	/// titles are all checked element by element through BasicType.Array.
	/// </summary>
	internal sealed class CareerModeRules : GroupValidatable {
		/// <summary>
		/// The validators compose. BasicType.Dictionary takes a key validator, a value validator
		/// and the "Key"/"Value" labels. NonJunkShipCategorySets is an Array of HashSets of
		/// ID&lt;PartCategory&gt;, so each outer element is itself a set of part-category IDs.
		/// NpcSpawnedResourceFractions maps resource IDs to float ranges.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("Icon", Sprite.Instance),
			("LargeIcon", Sprite.Instance),
			("Gui", CareerModeGuiRules.Instance),
			("Map", CareerModeMapRules.Instance),
			("StarterShips", BasicType.Array(StarterShipRules.Instance)),
			("MapSizes", BasicType.Array(MapSize.Instance)),
			("CombatDifficultyLevels", BasicType.Array(CombatDifficultyRules.Instance)),
			("EconDifficultyLevels", BasicType.Array(EconDifficultyRules.Instance)),
			("CrewScarcityLevels", BasicType.Array(CrewScarcityRules.Instance)),
			("Techs", BasicType.Array(TechTree.TechRules.Instance)),
			("SectorTypes", BasicType.Array(SectorTypeRules.Instance)),
			("TradeShips", BasicType.Dictionary(ID<TradeRoutes.TradeShipRules>.Instance, TradeRoutes.TradeShipRules.Instance, "Key", "Value")),
			("Exploration", ExplorationRules.Instance),
			("Wanted", WantedRules.Instance),
			("Dialogue", DialogueRules.Instance),
			("MissionMetatypes", BasicType.Dictionary(ID<Missions.MissionMetatype>.Instance, Missions.MissionMetatype.Instance, "Key", "Value")),
			("MissionCategories", BasicType.Array(Missions.MissionCategory.Instance)),
			("SystemVisitMissions", SystemVisitMissionsRules.Instance),
			("MaxPlayers", BasicType.Int),
			("AllowedShipClasses", BasicType.HashSet(ID<ShipRules>.Instance)),
			("AIStationAvoidanceDistance", BasicType.Float),
			("StationOperationalEnemyCheckDistance", BasicType.Float),
			("ReputationLossPerValueDamageMilitary", BasicType.Float),
			("ReputationLossPerValueDamageCivilian", BasicType.Float),
			("SalvagingDisabledMoneyRewardFactor", BasicType.Float),
			("NonJunkShipCategorySets", BasicType.Array(BasicType.HashSet(ID<PartCategory>.Instance))),
			("NpcSpawnedResourceFractions", BasicType.Dictionary(ID<ResourceRules>.Instance, Range.Instance(BasicType.Float), "Key", "Value")),
			("FameTitles", BasicType.Array(FameTitleRules.Instance)),
			("ReputationTitles", BasicType.Array(ReputationTitleRules.Instance)),
			("CustomMarkerDoodad", ID<DoodadRules>.Instance),
			("CustomMarkerIcon", Sprite.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "CareerMode"; }

		public static readonly CareerModeRules Instance = new CareerModeRules();
		public CareerModeRules(){}
	}

	/// <summary>
	/// Rule set for one entry of CombatDifficultyLevels. Its ID key is validated by
	/// ID&lt;CombatDifficultyRules&gt;, typed on this class itself. Only the identity, text keys
	/// and no-build settings are in the required table.
	/// </summary>
	internal sealed class CombatDifficultyRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("ID", ID<CombatDifficultyRules>.Instance),
			("NameKey", KeyString.Instance),
			("TipKey", KeyString.Instance),
			("EnemyCombatNoBuildRadius", BasicType.Float),
			("EnemyCombatNoBuildDuration", Time.Instance));
		/// <summary>
		/// Optional keys for a combat difficulty level. The two status-factor entries are
		/// dictionaries from ID&lt;StatusType&gt; to StatusFactors, one for each direction of
		/// combat.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = Dict<string, Validatable>(
			("IsDefault", BasicType.Bool),
			("DamageVsEnemies", BasicType.Float),
			("DamageFromEnemies", BasicType.Float),
			("IsPlayerInvulnerable", BasicType.Bool),
			("ResourceDrainVsEnemies", BasicType.Float),
			("ResourceDrainFromEnemies", BasicType.Float),
			("StatusFactorsVsEnemies", BasicType.Dictionary(ID<StatusType>.Instance, StatusFactors.Instance, "Key", "Value")),
			("StatusFactorsFromEnemies", BasicType.Dictionary(ID<StatusType>.Instance, StatusFactors.Instance, "Key", "Value")));

		/// <summary>
		/// The first table is exposed here and the second through OptionalNodes. Moving a key
		/// between the two tables changes how GroupValidatable receives it.
		/// </summary>
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get => _optional; }
		public override string Name { get => "CombatDifficulty"; }

		public static readonly CombatDifficultyRules Instance = new CombatDifficultyRules();
		public CombatDifficultyRules(){}
	}

	/// <summary>
	/// Rule set for one entry of CrewScarcityLevels. Besides its ID and text keys, it needs two
	/// integer ranges and a rounding multiple. IsDefault is its only optional key.
	/// </summary>
	internal sealed class CrewScarcityRules : GroupValidatable {
		/// <summary>
		/// Range.Instance(BasicType.Int) builds a range validator whose bounds are checked as ints.
		/// Both the fame and the count prerequisites use it.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("ID", ID<CrewScarcityRules>.Instance),
			("NameKey", KeyString.Instance),
			("TipKey", KeyString.Instance),
			("CrewFamePrereqFameRange", Range.Instance(BasicType.Int)),
			("CrewFamePrereqFameRoundToMultiple", BasicType.Int),
			("CrewFamePrereqCountRange", Range.Instance(BasicType.Int)));
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = Dict<string, Validatable>(
			("IsDefault", BasicType.Bool));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get => _optional; }
		public override string Name { get => "CrewScarcity"; }

		public static readonly CrewScarcityRules Instance = new CrewScarcityRules();
		public CrewScarcityRules(){}
	}

	/// <summary>
	/// Element validator for the DangerLevelColors array in CareerModeGuiRules. Each element needs
	/// an int Tier and a Color.
	/// </summary>
	internal sealed class DangerLevelColorRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("Tier", BasicType.Int),
			("Color", Color.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "DangerLevelColor"; }

		public static readonly DangerLevelColorRules Instance = new DangerLevelColorRules();
		public DangerLevelColorRules(){}
	}

	/// <summary>
	/// Rule set for the Dialogue entry of CareerModeRules. Every key is required. Durations use
	/// Time, costs, payouts and fame use Int, and distances, multipliers and exponents use Float.
	/// </summary>
	internal sealed class DialogueRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("SurrenderAreaCheckRadius", BasicType.Int),
			("AISurrenderDuration", Time.Instance),
			("PlayerSurrenderDuration", Time.Instance),
			("PlayerSurrenderCancelDistance", BasicType.Float),
			("AIHailDuration", Time.Instance),
			("SurrenderValidCheckBufferMult", BasicType.Float),
			("SurrenderPayoutRoundToMultiple", BasicType.Int),
			("LastFireTimeToBeConsideredAttacking", Time.Instance),
			("SurrenderFirepowerWeightExponent", BasicType.Float),
			("SurrenderShipCostWeightExponent", BasicType.Float),
			("PlayerSurrenderBaseCost", BasicType.Int),
			("PlayerWantedPayoffCost", BasicType.Int),
			("FameLostOnTruceBreak", BasicType.Int),
			("AIInvincibilityOnSurrenderDuration", Time.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "Dialogue"; }

		public static readonly DialogueRules Instance = new DialogueRules();
		public DialogueRules(){}
	}

	/// <summary>
	/// Rule set for one entry of EconDifficultyLevels. Only the identity, text keys and starting
	/// money and fame are required.
	/// </summary>
	internal sealed class EconDifficultyRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("ID", ID<EconDifficultyRules>.Instance),
			("NameKey", KeyString.Instance),
			("TipKey", KeyString.Instance),
			("StartingMoney", BasicType.Int),
			("StartingFame", BasicType.Int));
		/// <summary>
		/// The optional keys are mostly float factors. ConstructionMode is instead checked against
		/// GameEnums.ConstructionMode.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = Dict<string, Validatable>(
			("IsDefault", BasicType.Bool),
			("EnemyResourceDropRateFactor", BasicType.Float),
			("SelfResourceDropRateFactor", BasicType.Float),
			("MoneyRewardFactor", BasicType.Float),
			("FameRewardFactor", BasicType.Float),
			("ReputationRewardFactor", BasicType.Float),
			("ResourceSaleRefund", BasicType.Float),
			("ConstructionMode", GameEnums.ConstructionMode));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get => _optional; }
		public override string Name { get => "EconDifficulty"; }

		public static readonly EconDifficultyRules Instance = new EconDifficultyRules();
		public EconDifficultyRules(){}
	}

	/// <summary>
	/// Rule set for the Exploration entry of CareerModeRules. It has only required keys: sizes and
	/// distances as floats, counts as ints, and colours and materials for the unexplored area and
	/// the breadcrumb trail.
	/// </summary>
	internal sealed class ExplorationRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("SectorSize", BasicType.Float),
			("UnexploredRadius", BasicType.Float),
			("UnexploredTextureSizeFactor", BasicType.Int),
			("UnexploredMaterial", Material.Instance),
			("BreadcrumbPoints", BasicType.Int),
			("BreadcrumbPointDistance", BasicType.Float),
			("BreadcrumbTrailBeginColor", Color.Instance),
			("BreadcrumbTrailEndColor", Color.Instance),
			("BreadcrumbMaterial", Material.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "Exploration"; }

		public static readonly ExplorationRules Instance = new ExplorationRules();
		public ExplorationRules(){}
	}
}
