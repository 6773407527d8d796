/*
 * Validation rules for an FSM music track. IntroTracks is required. FirstBootIntroTracks,
 * DefaultNextTracks and the shared leaf options are optional and nullable. Each entry in these
 * arrays is an FsmState.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicFsmTrackRules : MusicTrackRules.Leaf
{
	public static readonly MusicFsmTrackRules Instance = new();

	public override string Name => "FSM";

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
		new Dictionary<string, Validatable>
		{
			["IntroTracks"] = BasicType.Array(FsmState.Instance),
		}
	);

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes =>
		_required;

	/// <summary>
	/// Copies the shared leaf options and adds the FSM-only keys, so both sets are accepted on an
	/// FSM track.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable>
		_optionalNullable = new(
			new Dictionary<string, Validatable>(BaseOptionalNullable)
			{
				["FirstBootIntroTracks"] =
					BasicType.Array(FsmState.Instance),
				["DefaultNextTracks"] = BasicType.Array(FsmState.Instance),
			}
		);

	protected override ReadOnlyDictionary<string, Validatable>
		OptionalNullableNodes =>
		_optionalNullable;

	/// <summary>
	/// One state of the FSM. It wraps a track, which is checked as any music track. It can cap
	/// consecutive plays, gate its cue with compiled code and list the states that may follow it.
	/// </summary>
	internal sealed class FsmState : NullableGroupValidatable
	{
		public static readonly FsmState Instance = new();

		public override string Name => "FsmState";

		private static readonly ReadOnlyDictionary<string, Validatable>
			_required =
			new(
				new Dictionary<string, Validatable>
				{
					[""] = MusicTrackRules.Instance,
				}
			);

		protected override ReadOnlyDictionary<string, Validatable>
			RequiredNodes => _required;

		private static readonly ReadOnlyDictionary<string, Validatable>
			_optional =
			new(
				new Dictionary<string, Validatable>
				{
					["MaxConsecutivePlays"] = BasicType.Int,
				}
			);

		protected override ReadOnlyDictionary<string, Validatable>
			OptionalNodes =>
			_optional;

		private static readonly ReadOnlyDictionary<string, Validatable>
			_optionalNullable =
			new(
				new Dictionary<string, Validatable>
				{
					["CueCondition"] = CompiledCode.Instance,
					["NextTracks"] = BasicType.Array(Instance),
				}
			);

		protected override ReadOnlyDictionary<string, Validatable>
			OptionalNullableNodes => _optionalNullable;
	}
}
