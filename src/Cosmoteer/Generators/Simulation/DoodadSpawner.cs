/*
 * Checks a doodad spawner definition. It takes its optional and optional-nullable keys unchanged
 * from the SimObjectSpawner base. It also declares one required pair of alternative keys,
 * DoodadType or DoodadTypes. Each doodad entry is checked by the nested DoodadTypeInfo, which
 * accepts a bare doodad ID or a block holding Type with an optional ChanceWeight and Faction.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Factions;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

class DoodadSpawner : SimObjectSpawner
{
	public override string Name => "Doodads";

	/// <summary>
	/// The names and validators are matched by index, so the two arrays must stay aligned:
	/// DoodadType takes one DoodadTypeInfo and DoodadTypes takes an array of them.
	/// </summary>
	private static readonly (string[] Names, Validatable[] Validatables)[] _requiredAlternativePairs =
	[
		(["DoodadType", "DoodadTypes"], [DoodadTypeInfo.Instance, BasicType.Array(DoodadTypeInfo.Instance)])
	];

	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
	protected sealed override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternativePairs;

	public DoodadSpawner() : base() { }

	public static readonly DoodadSpawner Instance = new();

	internal sealed class DoodadTypeInfo : NullableValidatable
	{
		public sealed override string Name => "DoodadTypeInfo";

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new
		(
			new Dictionary<string, Validatable>()
			{
				{ "Type", ID<DoodadRules>.Instance }
			}
		);

		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
		(
			new Dictionary<string, Validatable>()
			{
				{ "ChanceWeight", BasicType.Float },
				{ "Faction", ID<FactionRules>.Instance }
			}
		);

		protected sealed override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected sealed override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

		protected sealed override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
		{
			// A field node is checked as a bare DoodadRules ID, which allows a one-line shorthand.
			// A parent node is checked against the Type, ChanceWeight and Faction tables. Any
			// other node kind is reported through ctx.AddError.
			if (childInfo.Child is FieldNode field) ID<DoodadRules>.Instance.ValidateNode(new(field, childInfo.Context), ref ctx);
			else if (childInfo.Child is ParentNode parent) ValidateAllNodes(new(parent, childInfo.Context), ref ctx);
			else ctx.AddError(childInfo.Child, $"Unable to deserilaize a DoodadTypeInfo from Non-ParentNode '{childInfo.Child.GetType().Name}'.");
		}

		public DoodadTypeInfo() : base() { }

		public static readonly DoodadTypeInfo Instance = new();
	}
}
