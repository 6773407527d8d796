/*
 * Validation rules for a Layers music track. It needs a Layers array, and each element is checked
 * as a full music track of any type.
 */
#nullable enable
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicLayersTrackRules : MusicTrackRules.Leaf
{
	public static readonly MusicLayersTrackRules Instance = new();

	public override string Name => "Layers";

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(
			new Dictionary<string, Validatable>
			{
				["Layers"] = BasicType.Array(MusicTrackRules.Instance),
			}
		);

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes =>
		_required;
}
