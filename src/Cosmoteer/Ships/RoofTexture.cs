/*
 * Memberless type that cannot be instantiated, serving as the type argument of ID<RoofTexture>.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships;

internal class RoofTexture
{
    private RoofTexture() {}
}
