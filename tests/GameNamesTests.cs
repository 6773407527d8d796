/*
 * Parses a one-line rules file and runs the weapon-target overlay validator on its Overlay group,
 * which lacks a Weapon child, expecting a missing-required-node error.
 */
using ObjectText;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Overlays;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace CosmoteerLanguageServer.Tests;

public class GameNamesTests
{
    [Fact]
    public void WeaponTargetOverlay_WithoutWeapon_ReportsWeaponMissing()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        LanguageServerStateProvider.Instance = new LanguageServerState(null!, folder);
        Context ctx = new(0);
        OTFile file = new(ref ctx, new AbsolutePath(folder, "overlay.rules"), "Overlay { CameraScaleExponent = 0.5 }", null);

        WeaponTargetOverlayRules.Instance.ValidateNode(new(file.FindAtPath(ref ctx, "Overlay")!, null), ref ctx);

        // Diagnostics are grouped per file, so SelectMany flattens the groups before the message
        // is matched.
        Assert.Contains(ctx.Diagnostics.Values.SelectMany(d => d), d => d.Message.Contains("missing required node 'Weapon'"));
    }
}
