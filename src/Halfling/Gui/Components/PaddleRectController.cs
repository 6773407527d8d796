/*
 * Adds paddle layout keys to the inherited widget component options: direction and size mode enums
 * plus three floats, PaddlePixelSize, PaddleValueSize and MinPaddlePixelSize.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class PaddleRectController : WidgetComponent
{
    /// <summary>
    /// A key that duplicates one in BaseOptional would make Add throw during static initialization.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new( new Dictionary<string, Validatable>( BaseOptional )
    {
        { "PaddleDirection", GameEnums.PaddleDirection },
        { "PaddleSizeMode", GameEnums.PaddleSizeMode },
        { "PaddlePixelSize", BasicType.Float },
        { "PaddleValueSize", BasicType.Float },
        { "MinPaddlePixelSize", BasicType.Float },
    } );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    public static readonly PaddleRectController Instance = new();
    public override string Name => "PaddleRectController";
}
