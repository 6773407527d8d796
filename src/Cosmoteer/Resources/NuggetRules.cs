/*
 * Declares validation rules for resources and the nuggets they drop, as static tables that map
 * node names to validators. ResourceRules checks one resource and hands its NuggetDropRates and
 * HitResponse nodes to nested rule classes. HitResponseRules in turn uses DamageTypeOverrideData
 * for each value of its DamageTypeOverrides dictionary. NuggetRules holds nugget physics and a
 * Rarities dictionary whose keys are ResourceRarity IDs and whose values are checked by
 * ResourceRarityRules. A resource's Rarity node uses the same ID<ResourceRarity> validator as
 * those keys.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;
using ObjectText.Analyzer.Cosmoteer.Simulation.HitEffects;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;

namespace ObjectText.Analyzer.Cosmoteer.Resources;

internal sealed class NuggetRules : GroupValidatable
{
    public static readonly NuggetRules Instance = new();

    public override string Name => "Nugget";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    /// <summary>
    /// DropLinearVelocity is a range of floats while DropAngularVelocity is a range of angles, so
    /// the two ranges use different element validators. Rarities keys are rarity IDs and values are
    /// checked by ResourceRarityRules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "LinearDamping", BasicType.Float },
        { "AngularDamping", BasicType.Float },
        { "DropLinearVelocity", Range.Instance(BasicType.Float) },
        { "DropAngularVelocity", Range.Instance(Angle.Instance) },
        { "SelectionRadius", BasicType.Float },
        { "Rarities", BasicType.Dictionary(ID<ResourceRarity>.Instance, ResourceRarityRules.Instance, "Key", "Value") },
    });
}

/// <summary>
/// Has only a private constructor and no members, so no code outside it can create one. Here it
/// appears only as the type argument of ID&lt;ResourceRarity&gt;.
/// </summary>
internal class ResourceRarity
{
    private ResourceRarity() { }
}

/// <summary>
/// Only OptionalNodes is overridden, so none of the four rarity nodes must be present.
/// </summary>
internal sealed class ResourceRarityRules : GroupValidatable
{
    public static readonly ResourceRarityRules Instance = new();

    public override string Name => "ResourceRarity";

    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "UseFogDot", BasicType.Bool },
        { "BucketOrder", BasicType.Int },
        { "FogDotSprite", Sprite.Instance },
        { "FogDotSizeExponent", BasicType.Float },
    });
}

internal sealed class ResourceRules : GroupValidatable
{
    public static readonly ResourceRules Instance = new();

    public override string Name => "Resource";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "ID", ID<ResourceRules>.Instance },
        { "NameKey", KeyString.Instance },
    });

    /// <summary>
    /// FlexGridPriorityKey is checked as an ID&lt;PartComponentRules&gt;, not as a resource ID.
    /// DeathHitEffects and HitResponse link a resource to the hit effect rules, and Rarity uses the
    /// same ID&lt;ResourceRarity&gt; as the keys of Nugget's Rarities.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
    {
        { "PluralNameKey", KeyString.Instance },
        { "DescriptionKey", KeyString.Instance },
        { "BuyPrice", BasicType.Int },
        { "SellPrice", BasicType.Int },
        { "Icon", Sprite.Instance },
        { "IconButtonVerticalOffset", BasicType.Float },
        { "Overlay", Sprite.Instance },
        { "QuantityDisplayDivisor", BasicType.Float },
        { "QuantityDisplayFormat", BasicType.String },
        { "MaxPerNugget", BasicType.Int },
        { "CarrySpeed", BasicType.Float },
        { "MaxStackSize", BasicType.Int },
        { "ReturnToStorage", BasicType.Bool },
        { "LoseExcessOnDelivery", BasicType.Bool },
        { "FlexGridPriorityKey", ID<PartComponentRules>.Instance },
        { "FlexGridDefaultPriority", BasicType.Int },
        { "NuggetDropRates", NuggetDropRates.Instance },
        { "StackSprites", BasicType.Array(AtlasSprite.Instance) },
        { "ResourcesPerStackSprite", BasicType.Int },
        { "StackReceiveMediaEffects", MultiMediaEffectRules.Instance },
        { "StackPickupMediaEffects", MultiMediaEffectRules.Instance },
        { "NuggetPickupMediaEffects", MultiMediaEffectRules.Instance },
        { "DeathHitEffects", MultiHitEffectRules.Instance },
        { "DeathMediaEffects", MultiMediaEffectRules.Instance },
        { "HitResponse", HitResponseRules.Instance },
        { "Rarity", ID<ResourceRarity>.Instance },
    });

    /// <summary>
    /// Twelve optional floats in six pairs, each with a Player-prefixed twin: parts destroyed or
    /// salvaged, storage destroyed or salvaged, crew killed and part repair cost.
    /// </summary>
    internal sealed class NuggetDropRates : GroupValidatable
    {
        public static readonly NuggetDropRates Instance = new();

        public override string Name => "NuggetDropRates";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
        {
            { "PartDestroyed", BasicType.Float },
            { "PlayerPartDestroyed", BasicType.Float },
            { "PartSalvaged", BasicType.Float },
            { "PlayerPartSalvaged", BasicType.Float },
            { "StorageDestroyed", BasicType.Float },
            { "PlayerStorageDestroyed", BasicType.Float },
            { "StorageSalvaged", BasicType.Float },
            { "PlayerStorageSalvaged", BasicType.Float },
            { "CrewKilled", BasicType.Float },
            { "PlayerCrewKilled", BasicType.Float },
            { "PartRepairCost", BasicType.Float },
            { "PlayerPartRepairCost", BasicType.Float },
        });
    }

    /// <summary>
    /// Chance, ChancePerNDamage and NDamage set the response odds at the top level.
    /// DamageTypeOverrides maps a DamageType ID to a DamageTypeOverrideData that carries the same
    /// three floats.
    /// </summary>
    internal sealed class HitResponseRules : GroupValidatable
    {
        public static readonly HitResponseRules Instance = new();

        public override string Name => "HitResponse";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
        {
            { "HitEffects", MultiHitEffectRules.Instance },
            { "MediaEffects", MultiMediaEffectRules.Instance },
            { "Chance", BasicType.Float },
            { "ChancePerNDamage", BasicType.Float },
            { "NDamage", BasicType.Float },
            { "DamageTypeOverrides", BasicType.Dictionary(ID<DamageType>.Instance, DamageTypeOverrideData.Instance, "Key", "Value") },
            { "RequireDirectHit", BasicType.Bool },
            { "RemoveOnResponse", BasicType.Bool },
        });

        /// <summary>
        /// Holds only the three odds nodes from HitResponseRules, all optional, so an override may
        /// set any subset of them.
        /// </summary>
        internal sealed class DamageTypeOverrideData : GroupValidatable
        {
            public static readonly DamageTypeOverrideData Instance = new();

            public override string Name => "DamageTypeOverrideData";

            protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

            private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (new Dictionary<string, Validatable>
            {
                { "Chance", BasicType.Float },
                { "ChancePerNDamage", BasicType.Float },
                { "NDamage", BasicType.Float },
            });
        }
    }
}
