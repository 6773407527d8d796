/*
 * Validation rules for a DebugToggle part component. As a Leaf it keeps the inherited required
 * nodes and accepts the base optional nodes plus one boolean, DefaultToggle.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Logic;

internal sealed class PartDebugToggleRules : PartComponentRules.Leaf
{
    public static readonly PartDebugToggleRules Instance = new PartDebugToggleRules();
    public override string Name => "DebugToggle";

    /// <summary>
    /// Copies BaseOptional and then adds DefaultToggle. If BaseOptional already held that key, Add
    /// would throw while the type initializes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional =
        new(new Dictionary<string, Validatable>(BaseOptional) { { "DefaultToggle", BasicType.Bool } });

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
