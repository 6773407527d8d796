/*
 * Rules for external blueprint walls: a single required array of ambiguous blend sprites, and no
 * optional nodes overridden here.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints;

internal sealed class ExternalBlueprintWallRules : GroupValidatable
{
    /// <summary>
    /// Same node name and element validator as the required AmbiguousSprites entry of the blueprint
    /// blend sprite rules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (
        new Dictionary<string, Validatable>
        {
            { "AmbiguousSprites", BasicType.Array(AmbiguousBlendSprite.Instance) }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    public override string Name => "None";

    public static readonly ExternalBlueprintWallRules Instance = new();
}
