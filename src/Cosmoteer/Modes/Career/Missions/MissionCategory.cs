/*
 * Validates a mission category entry. It has an ID that other schemas refer to as
 * ID<MissionCategory>, such as a metatype's CategoryID, and a name key checked by KeyString.
 */
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;

sealed class MissionCategory : GroupValidatable
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "ID", ID<MissionCategory>.Instance },
            { "NameKey", KeyString.Instance },
        });

    public static readonly MissionCategory Instance = new MissionCategory();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    public override string Name => "MissionCategory";
}
