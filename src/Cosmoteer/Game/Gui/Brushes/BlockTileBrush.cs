/*
 * Declares the Block tile brush, the only TileBrush leaf here with a required field: Size, an
 * IntVector2.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class BlockTileBrush : TileBrush.Leaf
	{
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "Size",IntVector2.Instance }
		});
		
		/// <summary>
		/// Static initializers run in textual order, so _required is already set when Instance is
		/// constructed.
		/// </summary>
		public static readonly BlockTileBrush Instance = new();
		
		public override String Name => "Block";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
	}
}
