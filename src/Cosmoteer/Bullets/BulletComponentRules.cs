/*
 * Selects how a bullet component is checked from the value of its Type node. A table maps each
 * component kind to the shared instance of that kind's own rules: sprites, media effects, hits,
 * damage pool, acceleration, targeting, several death conditions and physics. The "Type" key name
 * goes to the base class through the constructor, and the table and display name go through
 * overrides. The nested Leaf type only fixes a protected constructor for the classes that derive
 * from it.
 */
using System.Collections.Generic;
using System;
using ObjectText.Analyzer.Cosmoteer.Bullets.Death;
using ObjectText.Analyzer.Cosmoteer.Bullets.Graphics;
using ObjectText.Analyzer.Cosmoteer.Bullets.Hits;
using ObjectText.Analyzer.Cosmoteer.Bullets.Physics;
using ObjectText.Analyzer.Cosmoteer.Bullets.Targeting;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Bullets;

sealed class BulletComponentRules : TypeValidatable
{
    /// <summary>
    /// Static initializers run in textual order, so this instance is built before _types is
    /// assigned. The table is reached only through the Types override and is not captured by this
    /// constructor.
    /// </summary>
    public static readonly BulletComponentRules Instance = new();

    public override string Name
    {
        get => "BulletComponent";
    }

    /// <summary>
    /// Keys compare with OrdinalIgnoreCase, so a value written as "simplehit" or "SIMPLEHIT"
    /// matches the SimpleHit entry. Two keys here that differ only in case would make the
    /// dictionary initializer throw.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new
    (
        new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
        {
            {"AnimatedSprite", BulletAnimatedSpriteRules.Instance},
            {"MediaEffects", BulletMediaEffectsRules.Instance},
            {"Sprite", BulletSpriteRules.Instance},
            {"DamagePool", BulletDamagePoolRules.Instance},
            {"PenetratingHit", BulletPenetratingHitRules.Instance},
            {"SimpleHit", BulletSimpleHitRules.Instance},
            {"VolumeHit", BulletVolumeHitRules.Instance},
            {"Acceleration", BulletAccelerationRules.Instance},
            {"ProximityAcceleration", BulletProximityAccelerationRules.Instance},
            {"TargetHoming", BulletTargetHomingRules.Instance},
            {"SameShipRetarget", BulletSameShipRetargetRules.Instance},
            {"TargetSearch", BulletTargetSearchRules.Instance},
            {"DeathByDamagePool", BulletDeathByDamagePoolRules.Instance},
            {"DeathByDistanceTraveled", BulletDeathByDistanceTraveledRules.Instance},
            {"DeathByEnemyProximity", BulletDeathByEnemyProximityRules.Instance},
            {"DeathByLifetime", BulletDeathByLifetimeRules.Instance},
            {"DeathByPredictedTargetDistance", BulletDeathByPredictedTargetDistanceRules.Instance},
            {"DeathBySpeed", BulletDeathBySpeedRules.Instance},
            {"DeathByTargetProximity", BulletDeathByTargetProximityRules.Instance},
            {"Targetable", BulletTargetableRules.Instance},
            {"BoxPhysics", BulletBoxPhysicsRules.Instance},
            {"CirclePhysics", BulletCirclePhysicsRules.Instance}
        }
    );
    
    /// <summary>
    /// Passes "Type" as the name of the node whose value is looked up in Types.
    /// </summary>
    public BulletComponentRules() : base("Type")
    {
    }

    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// Abstract, with only a protected constructor, so it can exist only as the base of a derived
    /// class.
    /// </summary>
    internal abstract class Leaf : NullableAlternativeGroupValidatable
    {
        protected Leaf()
        {
        }
    }
}
