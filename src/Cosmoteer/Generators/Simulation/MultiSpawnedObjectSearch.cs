/*
 * Checks a search for spawned simulation objects. The search can be written as a bare tag naming a
 * SimObjectSpawner ID, or as a group with a required Tag plus optional filters. Validate picks the
 * form from the child's node type. The group form then runs ValidateAllNodes against the required
 * and optional tables.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Misc;
using ObjectText.Nodes;
using Nodes = ObjectText.Nodes;
namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

sealed class MultiSpawnedObjectSearch : Validatable
{
	public sealed override string Name => "MultiSpawnedObjectSearch";

	/// <summary>
	/// In the group form, Tag is the only required key. It uses the same ID validator as the bare
	/// field form, so both forms accept the same tag values.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "Tag", ID<SimObjectSpawner>.Instance }
		}
	);

	/// <summary>
	/// These filters are optional. OnlyFactions is a set of FactionRules IDs, and Max and Distance
	/// are plain int and float values with no range checked here.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
	(
		new Dictionary<string, Validatable>()
		{
			{ "Mode", GameEnums.SpawnedObjectSearchMode },
			{ "Max", BasicType.Int },
			{ "LimitToBatch", BasicType.Bool },
			{ "LimitToFleet", BasicType.Bool },
			{ "Distance", BasicType.Float },
			{ "OnlyFactions", BasicType.HashSet(Data.ID<Factions.FactionRules>.Instance) },
			{ "OnlyOpposingFactions", BasicType.Bool }
		}
	);

	protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	protected sealed override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case Nodes.FieldNode               field: ID<SimObjectSpawner>.Instance        .ValidateNode(new(field, childInfo.Context), ref ctx); break;
			case Nodes.GroupNode                group: ValidateAllNodes(          new(group, childInfo.Context), ref ctx);                         break;
			// Any node that is neither a FieldNode nor a GroupNode is reported through
			// ctx.AddError, with its runtime type name included in the message.
			default:                                 ctx.AddError(childInfo.Child, $"Unable to deserialize a SpawnedObjectSearch from '{childInfo.Child.GetType().Name}', must be FieldNode or GroupNode."); break;
		}
	}

	public MultiSpawnedObjectSearch() : base() { }

	public static readonly MultiSpawnedObjectSearch Instance = new();
}
