/*
 * Validates a mission metatype, which ties a mission kind to a category through CategoryID,
 * checked as an ID of MissionCategory. Mission schemas such as resource delivery and system visit
 * point at metatypes through ID<MissionMetatype>.
 */
using ObjectText.Analyzer.Cosmoteer.Data;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;

sealed class MissionMetatype : GroupValidatable
{
    /// <summary>
    /// NameKey and DescriptionKey are checked only as plain strings, while
    /// OverrideMissionCompletedKey goes through KeyString.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "NameKey", BasicType.String },
            { "CategoryID", ID<MissionCategory>.Instance },
        });

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
        new Dictionary<string, Validatable>
        {
            { "DescriptionKey", BasicType.String },
            { "OverrideMissionCompletedKey", KeyString.Instance },
            { "AutoTrack", BasicType.Bool },
            { "KeepInLog", BasicType.Bool },
        });

    public static readonly MissionMetatype Instance = new MissionMetatype();

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    public override string Name => "MissionMetatype";
}
