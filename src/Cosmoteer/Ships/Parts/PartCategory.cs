/*
 * The private constructor means only code inside the class can create an instance.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal class PartCategory
{
    private PartCategory()
    {
    }
}
