/*
 * Serves as the type argument of ID<PartNetworkCategory> in the Categories entries of the filter
 * and store rules; the private constructor stops instances being created elsewhere.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts.Resources;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal class PartNetworkCategory {
	private PartNetworkCategory() { /* no-op */ }
}
