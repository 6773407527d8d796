/*
 * Defines the schema of the AnyOrder objective spawner: a required SubObjectives array, optional
 * tier settings, and nullable NumRequiredToComplete and display-key overrides that are added on
 * top of the inherited nullable set.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives
{
	internal class AnyOrderObjective
	{
		/// <summary>
		/// The class is not sealed, and its tables are protected static, so derived spawners can
		/// reuse them.
		/// </summary>
		internal class Spawner : ObjectiveSpawner.Leaf
		{
			public static readonly Spawner Instance = new();

			public override string Name => "AnyOrder";
			/// <summary>
			/// Reading Value builds the lazy table on the first access to this property, not during
			/// type initialization.
			/// </summary>
			protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => BaseRequired.Value;
			protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
			/// <summary>
			/// Returns this class's extended table, which hides the inherited field of the same
			/// name.
			/// </summary>
			protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;


			/// <summary>
			/// SubObjectives is required and holds objective spawners, so the rule recurses into
			/// nested objectives. It is built when first used, after ObjectiveSpawner.Instance is set.
			/// </summary>
			protected static readonly Lazy<ReadOnlyDictionary<string, Validatable>> BaseRequired =
				new(() => new(new Dictionary<string, Validatable>
				{
					{ "SubObjectives", BasicType.Array(ObjectiveSpawner.Instance) },
				}));

			protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional =
				new(new Dictionary<string, Validatable>
				{
					{ "TierCombineMode", GameEnums.TierCombine },
					{ "TierOffset", BasicType.Int },
				});

			protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable =
				new(new Dictionary<string, Validatable>(ObjectiveSpawner.Leaf.BaseOptionalNullable)
				{
					{ "NumRequiredToComplete", BasicType.Int },
					{ "OverrideDisplayFormatKey", BasicType.String },

				});
		}
	}
}
