/*
 * Checks a list of built-in ship entries: each item is validated against BuiltinShipRules, and an
 * ID already seen earlier in the list is reported.
 */
namespace ObjectText.Analyzer.Cosmoteer.Data
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class BuiltinShipsDatabase : Validatable
	{
		public static readonly BuiltinShipsDatabase Instance = new();
		
		public override String Name => "BuiltinShipsDatabase";
		
		protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
		{
			// A non-list node gets a single error, and nothing inside it is checked.
			if(childInfo.Child is not ListNode list)
			{
				ctx.AddError(childInfo.Child,$"Unable to deserialize {nameof(BuiltinShipsDatabase)} from Non-{nameof(ListNode)} '{childInfo.Child.GetType().Name}'.",null);
				return;
			}
			// IDs compare case-insensitively, so 'Scout' followed by 'SCOUT' flags the second one
			// as a duplicate, while the first is never flagged.
			var ids = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var item in list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList())
			{
				BuiltinShipRules.Instance.ValidateNode(item, ref ctx);
				// Items that are not groups, or that have no ID field, skip the duplicate check
				// but have still been validated on the line above.
				if (item.Child is GroupNode groupNode && groupNode.TryGetNode(ref ctx, "ID", item.Context, out var idChild) && idChild.Child is FieldNode idField && !ids.Add(idField.Value))
					ctx.AddError(idField, $"Duplicate {nameof(BuiltinShipRules)} ID '{idField.Value}'.", null);
			}
		}
	}
}
