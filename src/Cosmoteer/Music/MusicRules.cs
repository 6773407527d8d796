/*
 * Top-level validation rules for music settings. RootTrack, BufferTime, MenuZoom, ChannelCount and
 * Frequency are all required. RootTrack is checked as a music track of any registered type.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicRules : GroupValidatable
{
	public static readonly MusicRules Instance = new();

	public override string Name => "Music";

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(
			new Dictionary<string, Validatable>
			{
				["RootTrack"] = MusicTrackRules.Instance,
				["BufferTime"] = Time.Instance,
				["MenuZoom"] = BasicType.Float,
				["ChannelCount"] = BasicType.Int,
				["Frequency"] = BasicType.Int,
			}
		);

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes =>
		_required;
}
