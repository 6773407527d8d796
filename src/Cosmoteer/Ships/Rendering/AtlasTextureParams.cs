/*
 * Describes texture loading parameters as a group in which every listed field is optional. The
 * fields are sample mode and compression enums, a color key checked by IntColor, two boolean flags
 * and an integer mip level count.
 */
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

internal sealed class AtlasTextureParams : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
    {
        {"SampleMode", GameEnums.TextureSampleMode},
        {"ColorKey", IntColor.Instance},
        {"MultiplyByAlpha", BasicType.Bool},
        {"FixTransparentColors", BasicType.Bool},
        {"MipLevels", BasicType.Int},
        {"Compression", GameEnums.CompressionFormat},
    });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    /// <summary>
    /// The single shared instance is reused by every caller; the type holds no per-use state.
    /// </summary>
    public static readonly AtlasTextureParams Instance = new();

    public override string Name => nameof(AtlasTextureParams);
}
