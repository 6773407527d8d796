// Stands in for the game's own part overlay and region classes: only their field-name constants that the rules validators use.
namespace ObjectText.Cosmoteer.Game.Source.Ships.Parts.Overlays
{
	public interface IPartOverlayBase
	{
		const string RenderWhenPartSelected_ = "RenderWhenPartSelected", RenderWhenShipSelected_ = "RenderWhenShipSelected";
	}

	public static class WeaponTargetOverlay
	{
		public const string Weapon_ = "Weapon", TargetSprite_ = "TargetSprite", CameraScaleExponent_ = "CameraScaleExponent", TargetLineColor_ = "TargetLineColor";
	}
}

namespace ObjectText.Cosmoteer.Game.Source.Ships.Parts.Regions
{
	// PartRelativeRegions.cs imports this class statically but takes no name from it.
	public static class RelativeAreaPartRegion { }
}
