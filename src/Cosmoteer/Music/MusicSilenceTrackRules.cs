/*
 * Validation rules for a Silence music track. It needs a Length given as a Time, plus the shared
 * leaf options.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicSilenceTrackRules : MusicTrackRules.Leaf
{
	public static readonly MusicSilenceTrackRules Instance = new();

	public override string Name => "Silence";

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(
			new Dictionary<string, Validatable>
			{
				["Length"] = Time.Instance,
			}
		);

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes =>
		_required;
}
