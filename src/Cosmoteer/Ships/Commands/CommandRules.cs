/*
 * Lists the eight command kinds a command node must contain and the rules each one is checked
 * against. DirectControl gets only the shared base command nodes.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Commands;

internal sealed class CommandRules : GroupValidatable
{
    /// <summary>
    /// Reading each Instance field triggers that class's static initialization before this table is
    /// built.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() { { "Move", MoveCommandRules.Instance }, { "Attack", AttackCommandRules.Instance }, { "Follow", FollowCommandRules.Instance }, { "Salvage", SalvageCommandRules.Instance }, { "DirectControl", BaseCommandRules.Instance }, { "FtlGateJump", FtlGateJumpCommandRules.Instance }, { "FtlLocalJump", FtlLocalJumpCommandRules.Instance }, { "WeaponTarget", WeaponTargetRules.Instance } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "Command";

    public static readonly CommandRules Instance = new();
}
