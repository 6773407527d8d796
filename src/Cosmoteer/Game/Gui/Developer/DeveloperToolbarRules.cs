/*
 * Describes the expected shape of the developer toolbar data as a singleton schema whose one
 * required key, ToolbarIcon, is checked with the shared Sprite validator.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Developer
{
    /// <summary>
    /// Parsed data for DeveloperToolbar.json in data/gui
    /// </summary>
    internal sealed class DeveloperToolbarRules : GroupValidatable
    {
        /// <summary>
        /// Group label reported for this schema, a fixed string rather than the class name.
        /// </summary>
        public override string Name => "DeveloperToolbar";
        public static readonly DeveloperToolbarRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// The new modifier hides a base member of the same name; the RequiredNodes override above
        /// is what hands this map to the base class.
        /// </summary>
        private static new readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "ToolbarIcon", Sprite.Instance },
            }
        );
    }
}
