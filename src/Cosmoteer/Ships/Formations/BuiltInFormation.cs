/*
 * Maps built-in formation type names to their rule objects, passing "Type" to the base
 * constructor. It also holds the abstract Leaf, whose shared required name key and icon
 * LineFormation builds on.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Formations;

internal sealed class BuiltInFormation : TypeValidatable
{
    public override string Name => "BuiltInFormation";

    /// <summary>
    /// Built with OrdinalIgnoreCase, so "line" and "LINE" find the same entry here, unlike in the
    /// ValueModifier table.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(System.StringComparer.OrdinalIgnoreCase) { { "Line", LineFormation.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    public static readonly BuiltInFormation Instance = new();

    public BuiltInFormation() : base("Type") { }

    internal abstract class Leaf : GroupValidatable
    {
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseRequired = new(new Dictionary<string, Validatable>() { { "NameKey", KeyString.Instance }, { "Icon", Sprite.Instance } });
        protected abstract override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; }

        protected Leaf() { }
    }
}
