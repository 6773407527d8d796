/*
 * Declares the Blur font effect as a leaf validator with a single required key, BlurAmount,
 * checked as a float.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Graphics.Text;
internal sealed class BlurFontEffect : FontEffect.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new( new Dictionary<string, Validatable>
    {
        { "BlurAmount", BasicType.Float },
    } );
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public static readonly BlurFontEffect Instance = new();
    public override string Name => "Blur";
}
