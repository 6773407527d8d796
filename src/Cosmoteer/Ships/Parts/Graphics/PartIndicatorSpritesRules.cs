/*
 * Validates the IndicatorSprites component, whose single required node is an array. Each element
 * of that array is checked by the nested Indicator group rules. An indicator needs a toggle
 * reference and an atlas sprite, and may set visibility flags, a delay and an array of integers
 * under HidesIndicators.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Graphics;

internal sealed class PartIndicatorSpritesRules : ChainablePartComponentRules
{
    public static readonly PartIndicatorSpritesRules Instance = new();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
        new Dictionary<string, Validatable>
        {
            ["Indicators"] = BasicType.Array(IndicatorRules.Instance),
        });

    public override string Name => "IndicatorSprites";

    /// <summary>
    /// Nested group schema for one element of the Indicators array. Its _required and _optional
    /// fields hide the outer class's fields of the same names, so each class reads its own tables.
    /// </summary>
    internal sealed class IndicatorRules : GroupValidatable
    {
        public static readonly IndicatorRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(
            new Dictionary<string, Validatable>
            {
                ["Toggle"]     = ID<PartComponentRules>.Instance,
                ["AtlasSprite"] = AtlasSprite.Instance,
            });

        /// <summary>
        /// Built from an empty dictionary rather than a base table, so this table holds just these
        /// four keys.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
            new Dictionary<string, Validatable>
            {
                ["ShowWhenToggleOn"] = BasicType.Bool,
                ["ShowInBuildMode"]  = BasicType.Bool,
                ["Delay"]            = Time.Instance,
                ["HidesIndicators"]  = BasicType.Array(BasicType.Int),
            });

        public override string Name => "Indicator";
    }
}
