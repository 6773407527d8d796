/*
 * Validates part-toggle GUI data. A toggle ID, a style enum and a list of choices are required. A
 * display order, a sort order and two visibility flags are optional. Tooltip keys may be given or
 * null, and one pair of them is declared as alternatives.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Game
{
    /// <summary>
    /// Parsed data for PartToggleGui.json in data/gui
    /// </summary>
    internal sealed class PartToggleGuiRules : NullableAlternativeGroupValidatable
    {
        public override string Name => "PartToggleGui";
        public static readonly PartToggleGuiRules Instance = new();

        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        /// <summary>
        /// ToggleID is checked with an ID validator typed by this class, and each element of
        /// Choices is checked with PartToggleChoice.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new
        (
            new Dictionary<string, Validatable>()
            {
                { "ToggleID", ID<PartToggleGuiRules>.Instance },
                { "Style", GameEnums.PartToggleGuiStyle },
                { "Choices", BasicType.Array(PartToggleChoice.Instance) },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
        (
            new Dictionary<string, Validatable>()
            {
                { "MultipleModesDisplayOrder", GameEnums.PartToggleDisplayOrder },
                { "SortOrder", BasicType.Int },
                { "ShowWithShipCommands", BasicType.Bool },
                { "ShowInEditor", BasicType.Bool },
            }
        );

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
        (
            new Dictionary<string, Validatable>()
            {
                { "NonOperationalToolTipKey", KeyString.Instance },
            }
        );

        /// <summary>
        /// Holds one tuple for each set of alternatives; this schema declares one.
        /// </summary>
        protected override (string[], Validatable[])[] OptionalNullableAlternativePairs => _optionalNullableAlternativePairs;
        /// <summary>
        /// The tuple's two arrays line up by index: NoChoicesToolTipKey goes with the first
        /// KeyString validator and DisabledToolTipKey with the second. Adding a name therefore
        /// means adding a validator at the same position.
        /// </summary>
        private static readonly (string[], Validatable[])[] _optionalNullableAlternativePairs = [
            (["NoChoicesToolTipKey", "DisabledToolTipKey"], [KeyString.Instance, KeyString.Instance])];
    }
}
