/*
 * Validates ValueSprites by extending the required table of BasePartValueSpritesRules with a
 * ValueFrom component value reference; the optional table is inherited unchanged.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartValueSpritesRules : BasePartValueSpritesRules
{
    public static readonly PartValueSpritesRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public override string Name => "ValueSprites";

    /// <summary>
    /// Copying BaseRequired first keeps the shared value-sprite keys, so ValueFrom is demanded in
    /// addition to them.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>(BaseRequired)
        {
            ["ValueFrom"] = ComponentValueReferenceRules.Instance,
        });
}
