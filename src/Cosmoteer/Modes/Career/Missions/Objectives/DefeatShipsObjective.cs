/*
 * Defines the DefeatShips objective spawner schema: a required TargetsTag search, the same
 * optional tier fields as AnyOrder, and a nullable group for target counts, target area and
 * landmark searches, and boolean and display options.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives
{
	internal sealed class DefeatShipsObjective
	{
		internal sealed class Spawner : ObjectiveSpawner.Leaf
		{
			/// <summary>
			/// TargetsTag uses MultiSpawnedObjectSearch, while the area and landmark tags below use
			/// SpawnedObjectSearch.
			/// </summary>
			private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
			{
				{ "TargetsTag", MultiSpawnedObjectSearch.Instance },
			});

			private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
			{
				{ "TierCombineMode", GameEnums.TierCombine },
				{ "TierOffset", BasicType.Int },
			});

			/// <summary>
			/// Copies the inherited nullable entries first. TargetCount takes an integer range and
			/// TargetCountFraction takes a float, and both sit in the nullable table.
			/// </summary>
			private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
				new(new Dictionary<string, Validatable>(BaseOptionalNullable)
				{
					{ "TargetCount", Range.Instance(BasicType.Int) },
					{ "TargetCountFraction", BasicType.Float },
					{ "MissionInvalidIfZeroTargets", BasicType.Bool },
					{ "TargetAreaTag", SpawnedObjectSearch.Instance },
					{ "TargetLandmarkTag", SpawnedObjectSearch.Instance },
					{ "AutoDiscoverTargetArea", BasicType.Bool },
					{ "ListTargetsIndividually", BasicType.Bool },
					{ "OverrideDisplayFormatKey", BasicType.String },
					{ "AllowNpcKills", BasicType.Bool },
					{ "AllowSurrender", BasicType.Bool },
				});

			public static readonly Spawner Instance = new();
			public override string Name => "DefeatShips";
			protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
			protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
			protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

		}
	}
}
