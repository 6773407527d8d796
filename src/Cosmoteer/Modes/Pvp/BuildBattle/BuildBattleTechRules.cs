using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Modes.Career;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Map;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions;
using ObjectText.Analyzer.Cosmoteer.Modes.Creative;
using ObjectText.Analyzer.Cosmoteer.Modes.Pvp.BuildBattle;

using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Misc.Collectify;

/* Code is expected to be primarily initialize-once data structures,
 * and so AVOID using closures or concurrent collections when possible.
 * (Closures may capture the instance of 'this', which can be a memory leak.)
 * Closures are OK if they capture nothing and are 'static'-able.
 *
 * This is meant for initialization of many rules, this code shouldn't be copy-pasted into methods. Share the code through the lazy singleton references. */

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.BuildBattle {
	/// <summary>
	/// Schema for one build-battle tech entry. Each key in the required table must appear and each
	/// in the optional table may appear; every value is checked by the validator paired with its
	/// key.
	/// </summary>
	internal sealed class BuildBattleTechRules : GroupValidatable {
		/// <summary>
		/// Field names here must match the mod text keys exactly, because the base class looks
		/// nodes up by these strings.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("ID", ID<BuildBattleTechRules>.Instance),
			("NameKey", KeyString.Instance),
			("DescriptionKey", KeyString.Instance),
			("Cost", BasicType.Int),
			("FundsThresholdBeforeOffered", BasicType.Int));
		/// <summary>
		/// Prerequisites refers back to this same type by ID, so a tech can name other techs; the
		/// schema only checks that each ID resolves, not that the chain has no cycles.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = Dict<string, Validatable>(
			("Icon", Sprite.Instance),
			("SecondaryIcon", Sprite.Instance),
			("Category", BasicType.HashSet(ID<BuildBattleTechCategory>.Instance)),
			("PartsUnlocked", BasicType.HashSet(ID<PartRules>.Instance)),
			("ResourcesUnlocked", BasicType.HashSet(ID<ResourceRules>.Instance)),
			("ToggleChoicesUnlocked", BasicType.HashSet(ToggleChoice.Instance)),
			("Prerequisites", BasicType.HashSet(ID<BuildBattleTechRules>.Instance)));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get => _optional; }
		public override string Name { get => "BuildBattleTech"; }

		/// <summary>
		/// A toggle choice may be written either as a group with named keys or as a bare two-item
		/// list, so it overrides Validate to accept both shapes.
		/// </summary>
		internal sealed class ToggleChoice : NullableValidatable {
			public static readonly ToggleChoice Instance = new ToggleChoice();
			public override string Name { get => "ToggleChoice"; }
			private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
				("ToggleID", ID<PartToggleGuiRules>.Instance),
				("Mode", BasicType.Int));
			/// <summary>
			/// PartID sits in the optional-nullable table rather than an optional one, so the group
			/// form may omit it or give it as null.
			/// </summary>
			private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = Dict<string, Validatable>(
				("PartID", ID<PartRules>.Instance));
			protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
			protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get => _optionalNullable; }

			/// <summary>
			/// Only the group form checks PartID; the list form carries exactly ToggleID and Mode,
			/// in that order.
			/// </summary>
			protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx) {
				// May be a GroupNode, named keys :
				var groupNode = childInfo.Child as GroupNode;
				if (groupNode != null) {
					// The group form goes through the normal named-key checks, using the required
					// and optional-nullable tables above.
					ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(groupNode, childInfo.Context), ref ctx);
					return;
				}
				// May be a ListNode of two items :
				var listNode = childInfo.Child as ListNode;
				if (listNode != null) {
					// Children are read with the context so each item reports errors at its own
					// place in the file.
					var nodes = listNode.GetChildrenWithContext(ref ctx, childInfo.Context)
						.Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList();
					// Position decides meaning in the list form: item 0 is the toggle ID and item
					// 1 is the integer mode. Any other count, including an empty list or a
					// three-item list, is one error on the whole node.
					if (nodes.Count == 2) {
						ID<PartToggleGuiRules>.Instance.ValidateNode(nodes[0], ref ctx);
						BasicType.Int.ValidateNode(nodes[1], ref ctx);
					} else {
						ctx.AddError(
							childInfo.Child,
							$"Unable to deserialize a {Name} from {nodes.Count} itmes, expected 2 items.");
					}
					return;
				}
				// Unknown type, error :
				ctx.AddError(
					childInfo.Child,
					$"Unable to deserialize a {Name} from '{childInfo.Child.GetType().Name}', must be GroupNode or ListNode.");
			}
		}

		public static readonly BuildBattleTechRules Instance = new BuildBattleTechRules();
		public BuildBattleTechRules(){}
	}
}
