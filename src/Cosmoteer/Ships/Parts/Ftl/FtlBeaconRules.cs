/*
 * Declares the FtlBeacon component, which adds no keys of its own: it exposes the inherited
 * optional table unchanged and leaves every other table to the base class.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Ftl;

internal sealed class FtlBeaconRules : OperationalPartComponentRules
{
    public static readonly FtlBeaconRules Instance = new();

    public override string Name                  => "FtlBeacon";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
}
