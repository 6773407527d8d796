/*
 * Rules for a plain blueprint sprite part component: one required atlas sprite entry, plus an
 * optional ShowOnlyInToggleMode pair added to the base optional set.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.UI;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Blueprints.Graphics;

/// <summary>
/// Parts.PartComponentRules resolves through the enclosing Ships namespace, since this file imports
/// only the Parts.UI namespace.
/// </summary>
internal sealed class BlueprintPartSpriteRules : Parts.PartComponentRules.Leaf
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            { "", AtlasSprite.Instance }
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional)
        {
            { "ShowOnlyInToggleMode", UIToggleModePair.Instance }
        });

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "BlueprintSprite";

    public static readonly BlueprintPartSpriteRules Instance = new();
}
