/*
 * TileBrush leaf selected by the type name Fill; it defines no node tables of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class FillTileBrush : TileBrush.Leaf
	{
		public static readonly FillTileBrush Instance = new();
		
		public override String Name => "Fill";
	}
}
