/*
 * Declares the validator for one ship generator stage. It maps each accepted stage type name to
 * the singleton validator for that stage. It also holds the abstract Leaf base that every stage
 * validator derives from. Leaf supplies two shared maps, "Name" and "IsEnabled", which each stage
 * copies into its own maps before adding its own keys.
 */
using ObjectText.Analyzer.Cosmoteer.Generators.Ships.Stages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Generators.Ships;

/// <summary>
/// The base receives "Type", and Types maps each allowed stage name to the validator that checks
/// the rest of that stage's nodes.
/// </summary>
internal sealed class GeneratorStage : TypeValidatable
{
    public static readonly GeneratorStage Instance = new();

    /// <summary>
    /// The comparer is OrdinalIgnoreCase, so "gridstage" and "GridStage" select the same entry.
    /// Because of this comparer, two keys that differ only in case would throw when the type is
    /// initialized, just as an exact duplicate would. A new stage must be added here before its
    /// name is accepted.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
    {
        { "AsteroidDepositsStage", AsteroidDepositsStage.Instance },
        { "AsteroidStage", AsteroidStage.Instance },
        { "AsteroidWedgesStage", AsteroidWedgesStage.Instance },
        { "ConvertTypeStage", ConvertTypeStage.Instance },
        { "PlaceDoorsStage", PlaceDoorsStage.Instance },
        { "ModularStructureStage", ModularStructureStage.Instance },
        { "EnlargeTilesStage", EnlargeTilesStage.Instance },
        { "FillGapsStage", FillGapsStage.Instance },
        { "GridStage", GridStage.Instance },
        { "SurroundWithPartsStage", SurroundWithPartsStage.Instance },
        { "PlacePartStage", PlacePartStage.Instance },
        { "PlacePartsOnPerimeterStage", PlacePartsOnPerimeterStage.Instance },
        { "PlacePartsByScoreStage", PlacePartsByScoreStage.Instance },
        { "FillWithPartsStage", FillWithPartsStage.Instance },
        { "PlaceWeaponsByScoreStage", PlaceWeaponsByScoreStage.Instance },
        { "PlacePartsByScoreWithStrategyStage", PlacePartsByScoreWithStrategyStage.Instance },
        { "PlacePartWithStrategyStage", PlacePartWithStrategyStage.Instance },
        { "PlacePartInProximityStage", PlacePartInProximityStage.Instance }
    });

    public override string Name => nameof(GeneratorStage);

    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// "Type" is given to the base as the key name. Every accepted value of that key is listed in
    /// _types.
    /// </summary>
    public GeneratorStage() : base("Type")
    {
    }

    /// <summary>
    /// Each concrete stage starts from BaseOptional and BaseOptionalNullable, either by copying
    /// them into a new dictionary or by returning them as they are.
    /// </summary>
    internal abstract class Leaf : NullableGroupValidatable
    {
        /// <summary>
        /// Every stage accepts an optional string "Name" unless it builds its optional map without
        /// this one.
        /// </summary>
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>
        {
            { "Name", BasicType.String }
        });

        /// <summary>
        /// Every stage accepts a nullable bool "IsEnabled" unless it builds its nullable map
        /// without this one.
        /// </summary>
        protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(new Dictionary<string, Validatable>
        {
            { "IsEnabled", BasicType.Bool }
        });

        /// <summary>
        /// Re-declaring both maps as abstract forces each leaf stage to supply its own maps instead
        /// of inheriting defaults.
        /// </summary>
        protected override abstract ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }

        protected override abstract ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; }
    };
}
