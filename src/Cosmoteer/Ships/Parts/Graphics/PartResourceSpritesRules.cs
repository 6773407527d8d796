/*
 * Validates ResourceSprites by extending the required table of BasePartValueSpritesRules with a
 * ResourceStorage component reference; the optional table is inherited unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartResourceSpritesRules : BasePartValueSpritesRules
{
    public static readonly PartResourceSpritesRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    /// <summary>
    /// Copying BaseRequired keeps every inherited required key, so this component demands those
    /// keys plus ResourceStorage.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>(BaseRequired)
        {
            ["ResourceStorage"] = ID<PartComponentRules>.Instance,
        });

    public override string Name => "ResourceSprites";
}
