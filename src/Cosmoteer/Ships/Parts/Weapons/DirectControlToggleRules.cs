/*
 * Defines the node table for a DirectControlToggle leaf component. It overrides only
 * OptionalNodes, with a copy of the inherited base entries plus a weapon component ID and a bool.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Weapons;

internal sealed class DirectControlToggleRules : PartComponentRules.Leaf {
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "Weapon", ID<PartComponentRules>.Instance },
            { "RequireWeaponBindingPressed", BasicType.Bool }
        }
    );

    public static readonly DirectControlToggleRules Instance = new();

    public override string Name => "DirectControlToggle";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
