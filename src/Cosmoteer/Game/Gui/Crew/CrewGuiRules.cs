/*
 * Defines the validation schema for the CrewGui node. A single static table lists every required
 * child and its validator, from cursors, icons, sounds and circle renderers to lines, nine-slices,
 * colors, pulse ranges and intervals. As with BuildGuiRules, the table is exposed through
 * RequiredNodes and there is no optional tier, so every listed node is required.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.Overlays;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Analyzer.Halfling.Windows;

namespace ObjectText.Analyzer.Cosmoteer.Game.Gui.Crew;

internal sealed class CrewGuiRules : GroupValidatable
{
	/// <summary>
	/// Several names match BuildGui entries (MirrorLine, MirrorOffSprite, MirrorOnSprite,
	/// SelectedPartNineSlice, SelectedMirroredPartNineSlice, CrewPathLineUSpeed, FavoriteSprite).
	/// Each class keeps its own table, so editing one schema leaves the other unchanged. MirrorLine
	/// in both points at the same MirrorLineRules.Instance, however, so changes inside that rule
	/// set apply to both GUIs. The two pulsing color ranges are built with
	/// Range.Instance(Color.Instance), and their matching intervals use Time. Keys are
	/// case-sensitive, and a repeated key in this index initializer would overwrite the earlier
	/// entry.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		["SelectCrewCursor"] = Cursor.Instance,
		["AssignToSquadCursor"] = Cursor.Instance,
		["SetCrewRoleCursor"] = Cursor.Instance,
		["TargetToolCursor"] = Cursor.Instance,
		["TargetToolSelectionCursor"] = Cursor.Instance,
		["ToolIcon"] = Sprite.Instance,
		["RosterIcon"] = Sprite.Instance,
		["SelectCrewIcon"] = Sprite.Instance,
		["TargetToolOffIcon"] = Sprite.Instance,
		["TargetToolOnIcon"] = Sprite.Instance,
		["ClearSquadTargetsIcon"] = Sprite.Instance,
		["TransferCrewIcon"] = Sprite.Instance,
		["CrewSelectionOutlineSprite"] = Sprite.Instance,
		["CrewSelectionFillSprite"] = Sprite.Instance,
		["CrewSelectSound"] = ISoundEffect.Instance,
		["AssignToSquadSound"] = ISoundEffect.Instance,
		["ChangeRoleColorSound"] = ISoundEffect.Instance,
		["SetCrewRoleSound"] = ISoundEffect.Instance,
		["SquadSelectSound"] = ISoundEffect.Instance,
		["SquadDeselectSound"] = ISoundEffect.Instance,
		["AddSquadTargetSound"] = ISoundEffect.Instance,
		["RemoveSquadTargetSound"] = ISoundEffect.Instance,
		["TentativeCrewCircle"] = CircleRenderer.Instance,
		["SelectedCrewCircle"] = CircleRenderer.Instance,
		["SquadCrewCircle"] = CircleRenderer.Instance,
		["SquadCrewDimCircle"] = CircleRenderer.Instance,
		["TentativeCrewLine"] = CappedLine.Instance,
		["SelectedCrewLine"] = CappedLine.Instance,
		["SquadCrewLine"] = CappedLine.Instance,
		["SquadCrewDimLine"] = CappedLine.Instance,
		["TentativeSquadNineSlice"] = NineSlice.Instance,
		["SelectedSquadNineSlice"] = NineSlice.Instance,
		["TentativeCrewPathLine"] = CappedLine.Instance,
		["SelectedCrewPathLine"] = CappedLine.Instance,
		["CrewPathLineUSpeed"] = BasicType.Float,
		["RoleSprite"] = Sprite.Instance,
		["RoleCursorSprite"] = Sprite.Instance,
		["RoleDragLine"] = CappedLine.Instance,
		["PriorityDisableSprite"] = Sprite.Instance,
		["MirrorLine"] = MirrorLineRules.Instance,
		["MirrorOffSprite"] = Sprite.Instance,
		["MirrorOnSprite"] = Sprite.Instance,
		["CrewHighlightDimColor"] = Color.Instance,
		["CrewHighlightSprite"] = Sprite.Instance,
		["PartHighlightNineSlice"] = NineSlice.Instance,
		["PartHighlightTweenTime"] = BasicType.Float,
		["SelectedPartNineSlice"] = NineSlice.Instance,
		["SelectedMirroredPartNineSlice"] = NineSlice.Instance,
		["TentativePartNineSlice"] = NineSlice.Instance,
		["TentativeMirroredPartNineSlice"] = NineSlice.Instance,
		["TentativeTargetNineSlice"] = NineSlice.Instance,
		["SetCrewRoleNineSlice"] = NineSlice.Instance,
		["AlreadySetCrewRoleNineSlice"] = NineSlice.Instance,
		["RandomizeCrewIcon"] = Sprite.Instance,
		["FavoriteSprite"] = Sprite.Instance,
		["FavoriteUnderlaySprite"] = Sprite.Instance,
		["TargetLineDim"] = CappedLine.Instance,
		["TargetLineFull"] = CappedLine.Instance,
		["TargetLineSelected"] = CappedLine.Instance,
		["TentativeTargetLine"] = CappedLine.Instance,
		["TargetLineUSpeed"] = BasicType.Float,
		["CrewOverlayIcon"] = Sprite.Instance,
		["CrewOverlayIconBackgroundSprite"] = Sprite.Instance,
		["SourceOverlayDimColor"] = Color.Instance,
		["SourceOverlayPulsingColorRange"] = Range.Instance(Color.Instance),
		["SourceOverlayPulseInterval"] = Time.Instance,
		["SourceOverlaySelectedColor"] = Color.Instance,
		["TargetOverlayDimColor"] = Color.Instance,
		["TargetOverlayPulsingColorRange"] = Range.Instance(Color.Instance),
		["TargetOverlayPulseInterval"] = Time.Instance,
		["TargetOverlaySelectedColor"] = Color.Instance
	});

	/// <summary>
	/// The same static table is returned on each read.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	public override string Name => "CrewGui";

	/// <summary>
	/// Declared after _required because static initializers run in textual order, so the table is
	/// ready before this shared instance exists.
	/// </summary>
	public static readonly CrewGuiRules Instance = new();
}
