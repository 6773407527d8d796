/*
 * Validates a music track by reading its Type key and passing the group to the matching track
 * rules. The track rules are File, FSM, Layers, Sequence and Silence. Leaf holds the options every
 * track type shares: plain optional keys, optional nullable keys and alternative key pairs. The
 * track rules derive from Leaf, and several of them refer back to MusicTrackRules.Instance, so
 * tracks can nest.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicTrackRules : TypeValidatable
{
	public static readonly MusicTrackRules Instance = new();

	public override string Name => "MusicTrack";

	/// <summary>
	/// The lookup ignores case, so a Type of "fsm" selects the same rules as "FSM".
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types =
		new(
			new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
			{
				["File"] = MusicFileTrackRules.Instance,
				["FSM"] = MusicFsmTrackRules.Instance,
				["Layers"] = MusicLayersTrackRules.Instance,
				["Sequence"] = MusicSequenceTrackRules.Instance,
				["Silence"] = MusicSilenceTrackRules.Instance,
			}
		);

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;

	/// <summary>
	/// "Type" names the key whose value selects an entry from Types.
	/// </summary>
	public MusicTrackRules()
		: base("Type") { }

	/// <summary>
	/// Base for each concrete track type. Subclasses add their own required keys. They can extend
	/// BaseOptionalNullable by copying it into a new dictionary, as the FSM track does.
	/// </summary>
	internal abstract class Leaf : NullableAlternativeGroupValidatable
	{
		protected static readonly ReadOnlyDictionary<string, Validatable>
			BaseOptional = new(
				new Dictionary<string, Validatable>
				{
					["Loop"] = BasicType.Int,
					["SilenceAfterFadeOut"] = Time.Instance,
					["FadeOutOnSimPop"] = BasicType.Bool,
				}
			);

		protected override ReadOnlyDictionary<string, Validatable>
			OptionalNodes => BaseOptional;

		/// <summary>
		/// Nullable options shared by every track type. Volume curves are arrays of float pairs,
		/// and conditions and volumes are compiled code.
		/// </summary>
		protected static readonly ReadOnlyDictionary<string, Validatable>
			BaseOptionalNullable = new(
				new Dictionary<string, Validatable>
				{
					["DebugName"] = BasicType.String,
					["TimeVolumes"] = BasicType.Array(
						BasicType.Tuple(BasicType.Float, BasicType.Float)
					),
					["ZoomVolumes"] = BasicType.Array(
						BasicType.Tuple(BasicType.Float, BasicType.Float)
					),
					["DynamicCondition"] = CompiledCode.Instance,
					["DynamicVolume"] = CompiledCode.Instance,
					["FadeOutAfter"] = Time.Instance,
					["FadeOutDuration"] = Time.Instance,
					["FadeOutCondition"] = CompiledCode.Instance,
				}
			);

		protected override ReadOnlyDictionary<string, Validatable>
			OptionalNullableNodes => BaseOptionalNullable;

		/// <summary>
		/// Each entry lists two alternative keys with one validator per key. Here every entry pairs
		/// a directional velocity key with the shared velocity key, and all values are floats.
		/// </summary>
		protected static readonly (
			string[] Keys,
			Validatable[] Values
		)[] BaseOptionalAlternative =
		{
			(
				new[] { "ZoomVolumeVelocityUp", "ZoomVolumeVelocity" },
				new[] { BasicType.Float, BasicType.Float }
			),
			(
				new[] { "ZoomVolumeVelocityDown", "ZoomVolumeVelocity" },
				new[] { BasicType.Float, BasicType.Float }
			),
			(
				new[] { "DynamicVolumeVelocityUp", "DynamicVolumeVelocity" },
				new[] { BasicType.Float, BasicType.Float }
			),
			(
				new[] { "DynamicVolumeVelocityDown", "DynamicVolumeVelocity" },
				new[] { BasicType.Float, BasicType.Float }
			),
		};

		protected override (string[], Validatable[])[]
			OptionalAlternativePairs => BaseOptionalAlternative;
	}
}
