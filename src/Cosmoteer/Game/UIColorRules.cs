/*
 * Validates UI colour data: four required default colours for player, enemy, ally and neutral,
 * plus a required array of colorblind presets, each element checked by ColorblindPreset.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Game
{
    /// <summary>
    /// Parsed data for UIColor.json in data/gui
    /// </summary>
    internal sealed class UIColorRules : GroupValidatable
    {
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// This map is declared before Instance, and static initializers run in text order, so it
        /// is built before the instance is created.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "DefaultPlayerColor", Color.Instance },
                { "DefaultEnemyColor", Color.Instance },
                { "DefaultAllyColor", Color.Instance },
                { "DefaultNeutralColor", Color.Instance },
                { "ColorblindPresets", BasicType.Array(ColorblindPreset.Instance) },
            }
        );

        public override string Name => "UIColor";
        public static readonly UIColorRules Instance = new();
    }
}
