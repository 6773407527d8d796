/*
 * Dispatches objective blocks by type: ObjectiveSpawner is a type validator built with the node
 * name Type and a table mapping type names to each objective's Spawner singleton. Leaf is the
 * shared base for those spawners. It supplies BaseOptionalNullable, which holds Rewards and
 * DisableDisplayLines, and forces each subclass to declare its own nullable table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;

internal sealed class ObjectiveSpawner : TypeValidatable
{
    public override string Name => "ObjectiveSpawner";

    /// <summary>
    /// For each spawner defined in these files, the key equals that spawner's Name; for example,
    /// Fame maps to FameObjective.Spawner, whose Name is Fame.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>()
    {
        { "AnyOrder", AnyOrderObjective.Spawner.Instance },
        { "DebugEvent", DebugEventObjective.Spawner.Instance },
        { "DefeatShips", DefeatShipsObjective.Spawner.Instance },
        { "DeliverResources", DeliverResourcesObjective.Spawner.Instance },
        { "DiscoverPOIs", DiscoverPOIsObjective.Spawner.Instance },
        { "DontSurrenderTo", DontSurrenderToObjective.Spawner.Instance },
        { "Fame", FameObjective.Spawner.Instance },
        { "GotoShip", GotoShipObjective.Spawner.Instance },
        { "Implicit", ImplicitObjective.Spawner.Instance },
        { "ProtectShips", ProtectShipsObjective.Spawner.Instance },
        { "ReceiveRewards", ReceiveRewardsObjective.Spawner.Instance },
        { "Sequential", SequentialObjective.Spawner.Instance },
        { "TimeLimit", TimeLimitObjective.Spawner.Instance }
    });
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    public ObjectiveSpawner() : base("Type") {}

    /// <summary>
    /// Instance is declared after _types, so it is still null while _types is built.
    /// SequentialObjective therefore defers its read of Instance with Lazy.
    /// </summary>
    public static readonly ObjectiveSpawner Instance = new();

    internal abstract class Leaf : NullableAlternativeGroupValidatable
    {
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>()
        {
            { "Rewards", BasicType.Array(RewardSpawner.Instance) },
            { "DisableDisplayLines", BasicType.Bool }
        });

        protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
    }
}
