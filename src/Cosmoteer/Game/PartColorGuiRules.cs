/*
 * Declares the "PartColorGui" schema used for each element of the PartColors array in
 * GameGuiRules. Its keys are split over three tables: a required ID and sprite, optional flags and
 * sort order, and optional nullable text keys, sound and color ranges. The third table reaches the
 * NullableGroupValidatable base through OptionalNullableNodes.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Audio;

namespace ObjectText.Analyzer.Cosmoteer.Game;

internal sealed class PartColorGuiRules : NullableGroupValidatable
{
    public static readonly PartColorGuiRules Instance = new();

    public override string Name => "PartColorGui";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

    /// <summary>
    /// ColorID is checked as an ID parameterized by this class. PartStatRules, PartTargeterGuiRules
    /// and PartToggleChoice use the same pattern for their own IDs.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        { "ColorID", ID<PartColorGuiRules>.Instance },
        { "ColoredSprite", Sprite.Instance },
    });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        { "AllowAlpha", BasicType.Bool },
        { "SortOrder", BasicType.Int },
        { "ShowWithShipCommands", BasicType.Bool },
        { "ShowInEditor", BasicType.Bool },
    });

    /// <summary>
    /// Hue, saturation, value and alpha bounds are each a range over floats. AlphaRange is
    /// nullable, while the AllowAlpha flag beside it sits in the plain optional table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>
    {
        { "ButtonTextKey", KeyString.Instance },
        { "ButtonToolTipKey", KeyString.Instance },
        { "ColorChangeSound", ISoundEffect.Instance },
        { "HueRange", Range.Instance(BasicType.Float) },
        { "SaturationRange", Range.Instance(BasicType.Float) },
        { "ValueRange", Range.Instance(BasicType.Float) },
        { "AlphaRange", Range.Instance(BasicType.Float) },
    });
}
