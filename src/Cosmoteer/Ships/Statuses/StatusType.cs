/*
 * Defines the validation schema for one status type entry and for the nested groups it can
 * contain. Each class maps node names to the validator that checks that node, in a required table,
 * an optional table or both. Each class exposes one shared instance so other tables can point at
 * it. StatusType itself requires an ID and a Layer and lists many optional nodes, several of which
 * refer to the nested rule classes declared alongside it, so validating one status walks down into
 * those groups. The resistance tables key their entries by StatusType IDs, so one status can name
 * other statuses.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Construction;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Analyzer.Cosmoteer.ValueCombination;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

/// <summary>
/// Top-level rules for a single status; StatusTypes validates each element of its Statuses array
/// with this instance.
/// </summary>
internal sealed class StatusType : GroupValidatable
{
	public static readonly StatusType Instance = new StatusType();

	/// <summary>
	/// Group with only optional nodes: two flags and a modification mode taken from the same enum
	/// that the value modulator leaves require.
	/// </summary>
	internal sealed class BaseResistanceRules : GroupValidatable
	{
		public static readonly BaseResistanceRules Instance = new BaseResistanceRules();

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "BaseResistance";

		public BaseResistanceRules()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "DivideByPartArea", BasicType.Bool },
				{ "MultiplyByStatusCount", BasicType.Bool },
				{ "ModificationMode", GameEnums.SimpleValueModificationMode },
			});
	}

	/// <summary>
	/// Validates the Filter node of a status. Every entry is optional, and each element of the two
	/// category sets must check as an ID of a part category.
	/// </summary>
	internal sealed class StatusApplicationFilter : GroupValidatable
	{
		public static readonly StatusApplicationFilter Instance = new StatusApplicationFilter();

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "StatusApplicationFilter";

		public StatusApplicationFilter()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "PartRectType", GameEnums.PartRectType },
				{ "NonWalkable", BasicType.Bool },
				{ "OnlyPartCategories", BasicType.HashSet(ID<PartCategory>.Instance) },
				{ "ExcludePartCategories", BasicType.HashSet(ID<PartCategory>.Instance) },
				{ "OperationalHealth", BasicType.Bool },
				{ "StructuralHealth", BasicType.Bool },
			});
	}

	/// <summary>
	/// Validates the ResourceSink node. A sink must name a resource by ID and give a default
	/// priority and a target value; the optional entries tune job handling, delivery effects and
	/// reassignment search.
	/// </summary>
	internal sealed class StatusResourceSinkRules : GroupValidatable
	{
		public static readonly StatusResourceSinkRules Instance = new StatusResourceSinkRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "StatusResourceSink";

		public StatusResourceSinkRules()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "Resource", ID<Resources.ResourceRules>.Instance },
				{ "DefaultPriority", BasicType.Int },
				{ "TargetValue", BasicType.Float },
			});

		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "AssociateJobWithPart", ID<PartRules>.Instance },
				{ "JobNameKey", KeyString.Instance },
				{ "PrioritySortOrder", BasicType.Int },
				{ "ValueChangePerResource", BasicType.Float },
				{ "AlwaysRequestMaxResources", BasicType.Bool },
				{ "DeliveryMediaEffects", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
				{ "DeliveryHitEffects", Simulation.HitEffects.MultiHitEffectRules.Instance },
				{ "ReassignmentSearchIterations", BasicType.Int },
			});
	}

	/// <summary>
	/// Validates the SoftRepair node. Unlike the other nested groups it derives from
	/// SoftRepairRules and reuses that class's shared required entries.
	/// </summary>
	internal sealed class StatusSoftRepairRules : SoftRepairRules
	{
		public static readonly StatusSoftRepairRules Instance = new StatusSoftRepairRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "StatusSoftRepair";

		public StatusSoftRepairRules()
		{
		}

		/// <summary>
		/// Copies SoftRepairRules.BaseRequired first, then adds two keys. Dictionary.Add throws on
		/// a duplicate key, so if the base set already held either name, static initialization of
		/// this class would throw.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>(SoftRepairRules.BaseRequired)
			{
				{ "TargetValue", BasicType.Float },
				{ "WorkPerValueChange", BasicType.Float },
			});

		/// <summary>
		/// Built from an empty dictionary, so the optional set holds exactly these three entries.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "CrewRequestCountOverride", BasicType.Int },
				{ "RegistrationValueRange", Range.Instance(BasicType.Float) },
				{ "DeregistrationValueBuffer", BasicType.Float },
			});
	}

	/// <summary>
	/// Validates the Diffusion node; Basis is its only required entry.
	/// </summary>
	internal sealed class DiffusionRules : GroupValidatable
	{
		public static readonly DiffusionRules Instance = new DiffusionRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "Diffusion";

		public DiffusionRules()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "Basis", BasicType.Float },
			});

		/// <summary>
		/// PartSpeedFactors maps part IDs to a DiffusionSpeedFactors group, so each part type can
		/// carry its own Occupied and Empty factors.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "SpeedFactor", BasicType.Float },
				{ "MinDeltaThreshold", BasicType.Float },
				{ "EmptyCellSpeedFactor", BasicType.Float },
				{ "PartSpeedFactors", BasicType.Dictionary(ID<PartRules>.Instance, DiffusionSpeedFactors.Instance, "Key", "Value") },
			});
	}

	/// <summary>
	/// Value type for the PartSpeedFactors entries; neither factor is required.
	/// </summary>
	internal sealed class DiffusionSpeedFactors : GroupValidatable
	{
		public static readonly DiffusionSpeedFactors Instance = new DiffusionSpeedFactors();

		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

		public override string Name => "DiffusionSpeedFactors";

		public DiffusionSpeedFactors()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "Occupied", BasicType.Float },
				{ "Empty", BasicType.Float },
			});
	}

	/// <summary>
	/// Value type for the StatusResistances entries: one required Resistance node, checked by
	/// StatusResistance.
	/// </summary>
	internal sealed class StatusResistanceRules : GroupValidatable
	{
		public static readonly StatusResistanceRules Instance = new StatusResistanceRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		public override string Name => "StatusResistance";

		public StatusResistanceRules()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "Resistance", StatusResistance.Instance },
			});
	}

	/// <summary>
	/// Used as the value type of DamageResistances and also directly for
	/// PenetrationResistanceModifier. Its one required node is a range of modifiable floats.
	/// </summary>
	internal sealed class SimpleResistanceRules : GroupValidatable
	{
		public static readonly SimpleResistanceRules Instance = new SimpleResistanceRules();

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

		public override string Name => "SimpleResistance";

		public SimpleResistanceRules()
		{
		}

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
			new Dictionary<string, Validatable>
			{
				{ "Resistance", Range.Instance(ModifiableValues.ModifiableFloat.Instance) },
			});
	}

	/// <summary>
	/// Every status must carry these two entries. The ID is checked with the same ID validator that
	/// the StatusResistances table uses for its keys.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "ID", ID<StatusType>.Instance },
			{ "Layer", GameEnums.StatusLayer },
		});

	/// <summary>
	/// Optional nodes of a status. The application, ticking, continuous and removal phases reuse
	/// the shared hit-effect and media-effect list validators. The nested groups above, and the
	/// ValueModulators list, are wired in here through their single instances.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "IndicatorSprite", AtlasSprite.Instance },
			{ "StatusCombineMode", GameEnums.StatusCombineMode },
			{ "ValueCombiner", ValueCombinerRules.Instance },
			{ "ValueClampRange", Range.Instance(BasicType.Float) },
			{ "RemoveAtMinValue", BasicType.Bool },
			{ "TriggerEffectsOnMinValueRemove", BasicType.Bool },
			{ "TransferToUnderlyingOnPartDestroyed", BasicType.Bool },
			{ "NegativeCombineIgnoresResistance", BasicType.Bool },
			{ "CrewSpeedFactor", Range.Instance(BasicType.Float) },
			{ "JobInterruptionSeverity", BasicType.Int },
			{ "Filter", StatusApplicationFilter.Instance },
			{ "ResourceSink", StatusResourceSinkRules.Instance },
			{ "SoftRepair", StatusSoftRepairRules.Instance },
			{ "Diffusion", DiffusionRules.Instance },
			{ "ValueModulators", ValueModulation.MultiValueModulatorRules.Instance },
			{ "ValueModulationResistanceRange", Range.Instance(BasicType.Float) },
			{ "TickInterval", Time.Instance },
			{ "RequireValueRangeForTick", Range.Instance(BasicType.Float) },
			{ "ClearPlayerSourcesOnAggressionLoss", BasicType.Bool },
			{ "ClearOnShipJunked", BasicType.Bool },
			{ "MediaIntensityValueType", GameEnums.StatusValueType },
			{ "UseDurationForMediaIntensity", BasicType.Bool },
			{ "MediaIntensityInterpolationRange", Range.Instance(BasicType.Float) },
			{ "ClampMediaIntensity", BasicType.Bool },
			{ "ParentMediaEffectsToShip", BasicType.Bool },
			{ "StatusResistances", BasicType.Dictionary(ID<StatusType>.Instance, StatusResistanceRules.Instance, "Key", "Value") },
			{ "DamageResistances", BasicType.Dictionary(ID<DamageType>.Instance, SimpleResistanceRules.Instance, "Key", "Value") },
			{ "PenetrationResistanceModifier", SimpleResistanceRules.Instance },
			{ "ApplicationEffects", Simulation.HitEffects.MultiHitEffectRules.Instance },
			{ "ApplicationMediaEffects", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
			{ "TickingEffects", Simulation.HitEffects.MultiHitEffectRules.Instance },
			{ "TickingMediaEffects", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
			{ "ContinuousMediaEffects", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
			{ "CustomShapeEffects", StatusCustomShapeEffectRules.Instance },
			{ "RemovalEffects", Simulation.HitEffects.MultiHitEffectRules.Instance },
			{ "RemovalMediaEffects", Simulation.MediaEffects.MultiMediaEffectRules.Instance },
		});

	/// <summary>
	/// Both getters return the static tables, so every use of Instance checks against the same
	/// sets.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "StatusType";

	public StatusType()
	{
	}
}
