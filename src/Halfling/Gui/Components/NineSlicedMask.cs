/*
 * Validates a nine-slice mask with every WidgetNineSlice option plus MaskType. The copied base
 * already holds fourteen keys, so the mask schema has fifteen.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal sealed class NineSlicedMask : WidgetNineSlice
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(WidgetNineSlice.BaseOptional) {
        {"MaskType", GameEnums.MaskType}
    });
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public static readonly NineSlicedMask Instance = new NineSlicedMask();

	public override string Name => "NineSlicedMask";
}
