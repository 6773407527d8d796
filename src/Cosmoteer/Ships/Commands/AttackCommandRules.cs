/*
 * Checks an attack command node against the follow-command node tables, adding one extra required
 * command widget, FocusWidget.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class AttackCommandRules : BaseFollowCommandRules
{
    /// <summary>
    /// Unqualified BaseRequired binds to the 39-entry table of BaseFollowCommandRules, so this copy
    /// holds 40 entries.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>(BaseRequired) { { "FocusWidget", CommandWidgetRules.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public override string Name => "AttackCommand";

    public static readonly new AttackCommandRules Instance = new();
}
