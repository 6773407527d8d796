/*
 * Describes the external wall entry as a group with two required fields: an array of ambiguous
 * blend sprites and a render layer ID. Checking against this table is left to GroupValidatable.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal sealed class ExternalWallRules : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
    {
        {"AmbiguousSprites", BasicType.Array(AmbiguousBlendSprite.Instance)},
        {"Layer", ID<ShipRenderLayerRules>.Instance},
    });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public static readonly ExternalWallRules Instance = new();

    public override string Name => "ExternalWall";
}
