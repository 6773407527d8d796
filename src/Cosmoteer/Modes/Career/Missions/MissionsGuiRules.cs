/*
 * Lists every node that a missions GUI definition must contain: sprite icons, sound effects, timed
 * color animations with their delays and durations, a tracked-mission limit, and tracked and
 * untracked map markers with Vector2 offsets. All entries sit in one required table, and the class
 * overrides no optional table.
 */
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions
{
	/// <summary>
	/// Uses the same GroupValidatable base as the reward leaves: one fixed table of named nodes and
	/// no Types lookup by name.
	/// </summary>
	internal sealed class MissionsGuiRules : GroupValidatable
	{
		/// <summary>
		/// Keys use the default ordinal, case-sensitive string comparer, unlike the
		/// case-insensitive Types tables in Reward and RewardSpawner. Each ColorAnim entry is an
		/// array of (Time, Color) tuples, so an animation is a list of time and color pairs. Delays
		/// and durations are single Time values, and each marker icon has a matching Offset entry
		/// of type Vector2.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
		{
			{ "LogIcon", Sprite.Instance },
			{ "ReputationIcon", Sprite.Instance },
			{ "TrackedIcon", Sprite.Instance },
			{ "UntrackedIcon", Sprite.Instance },

			{ "NewMissionSound", ISoundEffect.Instance },
			{ "MissionCompletedSound", ISoundEffect.Instance },
			{ "MissionFailedSound", ISoundEffect.Instance },
			{ "FameLevelUpSound", ISoundEffect.Instance },
			{ "GoToMissionSound", ISoundEffect.Instance },
			{ "ReputationLevelUpSound", ISoundEffect.Instance },
			{ "ReputationLevelDownSound", ISoundEffect.Instance },

			{ "NewMissionColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "NewMissionNameColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionCompletedColorAnimIn", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionCompletedNameColorAnimIn", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionCompletedFirstRewardAnimDelayIn", Time.Instance },
			{ "MissionCompletedAdditionalRewardAnimDelayIn", Time.Instance },
			{ "MissionCompletedRewardColorAnimIn", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionCompletedRewardTickDuration", Time.Instance },
			{ "MissionCompletedDelayAfterLastReward", Time.Instance },
			{ "MissionCompletedColorAnimOut", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionCompletedNameColorAnimOut", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionCompletedFirstRewardAnimDelayOut", Time.Instance },
			{ "MissionCompletedAdditionalRewardAnimDelayOut", Time.Instance },
			{ "MissionCompletedRewardColorAnimOut", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionFailedColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "MissionFailedNameColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "FameLevelUpColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "FameLevelUpNameColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "ReputationLevelUpColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "FameLevelUpCrewColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "FameLevelUpCrewAnimDelayIn", Time.Instance },
			{ "ReputationLevelUpNameColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "ReputationLevelDownColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },
			{ "ReputationLevelDownNameColorAnim", BasicType.Array(BasicType.Tuple(Time.Instance, Color.Instance)) },


			{ "MaxTrackedMissions", BasicType.Int },
			{ "TrackedMissionLandmarkIcon", Sprite.Instance },
			{ "TrackedMissionLandmarkIconOffset", Vector2.Instance },
			{ "TrackedMissionPOIIcon", Sprite.Instance },
			{ "TrackedMissionPOIIconOffset", Vector2.Instance },
			{ "TrackedMissionNodeIcon", Sprite.Instance },
			{ "TrackedMissionNodeIconOffset", Vector2.Instance },
			{ "UntrackedMissionLandmarkIcon", Sprite.Instance },
			{ "UntrackedMissionLandmarkIconOffset", Vector2.Instance },
			{ "UntrackedMissionPOIIcon", Sprite.Instance },
			{ "UntrackedMissionPOIIconOffset", Vector2.Instance },
			{ "UntrackedMissionNodeIcon", Sprite.Instance },
			{ "UntrackedMissionNodeIconOffset", Vector2.Instance },
		});

		/// <summary>
		/// _required is declared above this field, and static initializers run in textual order, so
		/// the table already exists when Instance is constructed.
		/// </summary>
		public static readonly MissionsGuiRules Instance = new();
		/// <summary>
		/// Adding or removing a GUI node means editing the dictionary literal above, because this
		/// is the only table the class exposes.
		/// </summary>
		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		/// <summary>
		/// The node name is MissionsGui, not the class name MissionsGuiRules.
		/// </summary>
		public override string Name => "MissionsGui";
	}
}
