/*
 * Declares a type with no members, and its private constructor allows no instances.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.Networks;

internal class PortType
{
	private PortType() { }
}
