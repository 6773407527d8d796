/*
 * Maps six type names to their brush leaf validators and passes "Type" to the TypeValidatable
 * base. The table ignores case, so 'box' and 'Box' select the same BoxTileBrush.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class TileBrush : TypeValidatable
	{
		private static readonly ReadOnlyDictionary<String,Validatable> _types = new(new Dictionary<String, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Block",BlockTileBrush.Instance },
			{ "Box",BoxTileBrush.Instance },
			{ "Fill",FillTileBrush.Instance },
			{ "Line",LineTileBrush.Instance },
			{ "Oval",OvalTileBrush.Instance },
			{ "Triangle",TriangleTileBrush.Instance }
		});
		
		public static readonly TileBrush Instance = new();
		
		public TileBrush() : base("Type")
		{
		}
		
		public override String Name => "TileBrush";
		protected override ReadOnlyDictionary<String,Validatable> Types => _types;
		
		/// <summary>
		/// Common base of all six brushes; it adds nothing to GroupValidatable.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
		}
	}
}
