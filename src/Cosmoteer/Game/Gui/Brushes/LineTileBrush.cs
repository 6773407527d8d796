/*
 * TileBrush leaf selected by the type name Line; it defines no node tables of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class LineTileBrush : TileBrush.Leaf
	{
		public static readonly LineTileBrush Instance = new();
		
		public override String Name => "Line";
	}
}
