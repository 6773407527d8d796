/*
 * Validates part-trigger GUI data. A TriggerID is required, a sort order and two flags are
 * optional, and a default hotkey list, the button text and tooltip keys, and a button sprite may
 * be given or null.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Game
{
    /// <summary>
    /// Parsed data for PartTriggerGui.json in data/gui
    /// </summary>
    internal sealed class PartTriggerGuiRules : NullableGroupValidatable
    {
        public override string Name => "PartTriggerGui";
        public static readonly PartTriggerGuiRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// TriggerID uses an ID validator typed by this class, separate from the one
        /// PartToggleGuiRules uses for ToggleID.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "TriggerID", ID<PartTriggerGuiRules>.Instance },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        /// <summary>
        /// These keys may be omitted but are not listed as nullable.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
        (
            new Dictionary<string, Validatable>()
            {
                { "SortOrder", BasicType.Int },
                { "ShowWithShipCommands", BasicType.Bool },
                { "OnlyOne", BasicType.Bool },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        /// <summary>
        /// DefaultHotkey is an array whose elements are each checked against the ViKey enum from
        /// GameEnums.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
        (
            new Dictionary<string, Validatable>()
            {
                { "DefaultHotkey", BasicType.Array(GameEnums.ViKey) },
                { "ButtonTextKey", KeyString.Instance },
                { "ButtonToolTipKey", KeyString.Instance },
                { "ButtonSprite", Sprite.Instance },
            }
        );
    }
}
