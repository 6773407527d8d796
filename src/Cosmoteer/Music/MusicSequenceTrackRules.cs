/*
 * Validation rules for a Sequence music track. It needs a Tracks array whose elements are each
 * checked as a music track of any type.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicSequenceTrackRules : MusicTrackRules.Leaf
{
	public static readonly MusicSequenceTrackRules Instance = new();

	public override string Name => "Sequence";

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(
			new Dictionary<string, Validatable>
			{
				["Tracks"] = BasicType.Array(MusicTrackRules.Instance),
			}
		);

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes =>
		_required;
}
