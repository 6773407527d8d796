/*
 * Defines an abstract base for part overlay validators and one concrete overlay. The base adds two
 * render-when-selected flags to the operational entries. The weapon target overlay requires the
 * weapon component ID and adds sprite, camera scale exponent and line colour options on top of the
 * base overlay table.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Cosmoteer.Game.Source.Ships.Parts.Overlays;
using ObjectText.Misc;
using System.Collections.ObjectModel;
using static ObjectText.Cosmoteer.Game.Source.Ships.Parts.Overlays.WeaponTargetOverlay;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Overlays;

internal abstract class PartOverlayRules : OperationalPartComponentRules {
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(OperationalPartComponentRules.BaseOptional) {
		{ IPartOverlayBase.RenderWhenPartSelected_, BasicType.Bool },
		{ IPartOverlayBase.RenderWhenShipSelected_, BasicType.Bool },
	});
	/// <summary>
	/// Declared abstract again so that each overlay supplies its own optional table;
	/// WeaponTargetOverlayRules builds its table from BaseOptional.
	/// </summary>
	protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
internal sealed class WeaponTargetOverlayRules : PartOverlayRules {
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable> {
		{ Weapon_, ID<PartComponentRules>.Instance }
	});
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(PartOverlayRules.BaseOptional) {
		{ TargetSprite_, Sprite.Instance },
		{ CameraScaleExponent_, BasicType.Float },
		{ TargetLineColor_, Color.Instance },
	});
	/// <summary>
	/// Declared after the two tables, so both are already assigned when this instance is
	/// constructed, because static initializers run in textual order.
	/// </summary>
	public static readonly WeaponTargetOverlayRules Instance = new();
	public override string Name => "WeaponTargetOverlay";
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
