/*
 * TileBrush leaf selected by the type name Triangle; it defines no node tables of its own.
 */
namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes
{
	using System;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class TriangleTileBrush : TileBrush.Leaf
	{
		public static readonly TriangleTileBrush Instance = new();
		
		public override String Name => "Triangle";
	}
}
