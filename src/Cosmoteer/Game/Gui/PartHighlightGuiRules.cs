/*
 * Validates part-highlight GUI data, which needs a Color and may carry a BorderColor and an
 * AlphaOverIntensity range, both listed as optional nullable keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui
{
    /// <summary>
    /// Parsed data for PartHighlightGui.json in data/gui
    /// </summary>
    internal sealed class PartHighlightGuiRules : NullableGroupValidatable
    {
        public override string Name => "PartHighlightGui";
        public static readonly PartHighlightGuiRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "Color", Color.Instance },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        /// <summary>
        /// AlphaOverIntensity goes through a Range validator built around BasicType.Float, so its
        /// values are checked as floats rather than as colours like the other two keys.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
        (
            new Dictionary<string, Validatable>()
            {
                { "BorderColor", Color.Instance },
                { "AlphaOverIntensity", Range.Instance(BasicType.Float) },
            }
        );
    }
}
