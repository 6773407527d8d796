/*
 * TileBrush leaf selected by the type name Box; it defines no node tables of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class BoxTileBrush : TileBrush.Leaf
	{
		public static readonly BoxTileBrush Instance = new();
		
		public override String Name => "Box";
	}
}
