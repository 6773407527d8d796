/*
 * Declares the validation rule sets for creative-mode definitions. CreativeModeRules is the top
 * level and nests CreativeModeGuiRules under its Gui key, and that set in turn uses SOSWidgetRules
 * for its four widget entries. Each set keeps its key-to-validator tables in static read-only
 * dictionaries built once. It shares them through a single static Instance, declared after the
 * tables so they exist before the instance is constructed.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships;
using ObjectText.Analyzer.Cosmoteer.Generators;
using ObjectText.Analyzer.Cosmoteer.Generators.Names;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Cosmoteer.Simulation.Doodads;
using ObjectText.Analyzer.Halfling.Windows;

using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Misc.Collectify;
using Cursor = ObjectText.Analyzer.Halfling.Windows.Cursor;

/* Code is expected to be primarily initialize-once data structures,
 * and so AVOID using closures or concurrent collections when possible.
 * (Closures may capture the instance of 'this', which can be a memory leak.)
 * Closures are OK if they capture nothing and are 'static'-able.
 *
 * This is meant for initialization of many rules, this code shouldn't be copy-pasted into methods. Share the code through the lazy singleton references. */

namespace ObjectText.Analyzer.Cosmoteer.Modes.Creative {
	/// <summary>
	/// Rule set for the Gui entry of CreativeModeRules. It has only required keys: icons, sprites,
	/// nine-slices, colours and offsets, plus a name generator for new nodes and a capped line for
	/// deleting connections.
	/// </summary>
	internal sealed class CreativeModeGuiRules : GroupValidatable {
		/// <summary>
		/// Cursor here resolves to the Halfling.Windows type through the alias at the top of the
		/// file. The four widget keys share SOSWidgetRules.Instance, so they all follow the same
		/// widget rules.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("ShipLibraryIcon", Sprite.Instance),
			("DoodadsIcon", Sprite.Instance),
			("EditNodesIcon", Sprite.Instance),
			("EditConnectionsIcon", Sprite.Instance),
			("SelectObjectsIcon", Sprite.Instance),
			("SelectObjectsCursor", Cursor.Instance),
			("ObjectSelectionOutlineSprite", Sprite.Instance),
			("ObjectSelectionFillSprite", Sprite.Instance),
			("SelectedObjectNineSlice", NineSlice.Instance),
			("TentativeSelectedObjectNineSlice", NineSlice.Instance),
			("ObjectGhostColor", Color.Instance),
			("ShipsPresentSprite", Sprite.Instance),
			("ShipsPresentSpriteOffset", Vector2.Instance),
			("OtherPlayerCursorSprite", Sprite.Instance),
			("OtherPlayerCursorOffset", Vector2.Instance),
			("DefaultNewNodeNameGenerator", NameGenerator.Instance),
			("DefaultNewNodeConnectionDistance", BasicType.Float),
			("DefaultNewNodeConnectionLineColor", Color.Instance),
			("DeleteConnectionLine", CappedLine.Instance),
			("ObjectMoverWidget", SOSWidgetRules.Instance),
			("ObjectRotatorWidget", SOSWidgetRules.Instance),
			("ObjectScalerWidget", SOSWidgetRules.Instance),
			("ObjectConfigWidget", SOSWidgetRules.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "CreativeModeGui"; }

		public static readonly CreativeModeGuiRules Instance = new CreativeModeGuiRules();
		public CreativeModeGuiRules(){}
	}

	/// <summary>
	/// Top-level creative rule set. Starting money is a plain int, and MapSizes reuses the MapSize
	/// element validator. The planet, nebula and FTL-gate entries are each checked as a
	/// SimulationGenerator.
	/// </summary>
	internal sealed class CreativeModeRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("Icon", Sprite.Instance),
			("LargeIcon", Sprite.Instance),
			("Gui", CreativeModeGuiRules.Instance),
			("StartingMoney", BasicType.Int),
			("MapSizes", BasicType.Array(MapSize.Instance)),
			("PlanetsGenerator", SimulationGenerator.Instance),
			("NebulasGenerator", SimulationGenerator.Instance),
			("FtlGatesGenerator", SimulationGenerator.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "CreativeMode"; }

		public static readonly CreativeModeRules Instance = new CreativeModeRules();
		public CreativeModeRules(){}
	}

	/// <summary>
	/// Widget rule set shared by the mover, rotator, scaler and config entries in
	/// CreativeModeGuiRules. Its three state sprites are required.
	/// </summary>
	internal sealed class SOSWidgetRules : GroupValidatable {
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("StateNoneSprite", Sprite.Instance),
			("StateOverSprite", Sprite.Instance),
			("StateDownSprite", Sprite.Instance));
		/// <summary>
		/// The offset and both size limits are optional, and each is checked as a Vector2.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _optional = Dict<string, Validatable>(
			("PixelOffset", Vector2.Instance),
			("MaxWorldSize", Vector2.Instance),
			("MaxObjectRelativeSize", Vector2.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get => _optional; }
		public override string Name { get => "SOSWidget"; }

		public static readonly SOSWidgetRules Instance = new SOSWidgetRules();
		public SOSWidgetRules(){}
	}
}
