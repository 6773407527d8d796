/*
 * Abstract base for formation rule groups; CustomFormation derives from it.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.Formations;

internal abstract class Formation : GroupValidatable
{
    protected Formation() { }
}
