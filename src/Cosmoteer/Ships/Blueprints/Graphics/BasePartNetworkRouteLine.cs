/*
 * Chooses between split and plain capped route lines for part networks through a case-insensitive
 * type table keyed by "Type". It also defines the Leaf base, whose four shared optional colour and
 * render settings both line kinds reuse.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

internal sealed class BasePartNetworkRouteLine : TypeValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new
        (new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
        {
            { "SplitCappedLine", PartNetworkSplitCappedLine.Instance},
            { "CappedLine", PartNetworkRouteCappedLine.Instance}
        });

    public BasePartNetworkRouteLine() : base("Type") { }

    public override string Name => "BasePartNetworkRouteLine";
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    public static readonly BasePartNetworkRouteLine Instance = new();

    /// <summary>
    /// Leaf re-declares OptionalNodes as abstract, so every concrete subclass must state its
    /// optional set. Both line kinds here return BaseOptional unchanged.
    /// </summary>
    internal abstract class Leaf : GroupValidatable
    {
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new (
            new Dictionary<string, Validatable>
            {
                { "ColorFactor", Color.Instance },
                { "DisconnectedColorFactor", Color.Instance },
                { "UnroutableColorFactor", Color.Instance },
                { "RenderToSeparateTexture", BasicType.Bool }
            });

        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
    }
}
