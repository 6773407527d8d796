/*
 * Chooses a font effect validator by type name. The constructor hands the key name "Type" to the
 * base class, and the Types table maps Blur, Color and OuterStroke to their leaf validators.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Graphics.Text;
internal sealed class FontEffect : TypeValidatable
{
    /// <summary>
    /// Keys compare with OrdinalIgnoreCase, so looking up "blur" finds the same entry as "Blur".
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new( new Dictionary<string, Validatable>( StringComparer.OrdinalIgnoreCase )
    {
        { "Blur", BlurFontEffect.Instance },
        { "Color", ColorFontEffect.Instance },
        { "OuterStroke", OuterStrokeFontEffect.Instance },
    } );
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    public static readonly FontEffect Instance = new();
    public override string Name => "FontEffect";
    public FontEffect() : base( "Type" ) { }

    /// <summary>
    /// Base for the effect validators listed in Types; its protected constructor leaves creation to
    /// derived classes.
    /// </summary>
    internal abstract class Leaf : GroupValidatable
    {
        protected Leaf() { }
    }
}
