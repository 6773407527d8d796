/*
 * TileBrush leaf selected by the type name Oval; it defines no node tables of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class OvalTileBrush : TileBrush.Leaf
	{
		public static readonly OvalTileBrush Instance = new();
		
		public override String Name => "Oval";
	}
}
