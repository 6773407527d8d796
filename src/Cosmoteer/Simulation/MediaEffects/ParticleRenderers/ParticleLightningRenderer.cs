/*
 * Declares the settings of the LightningRenderer particle renderer in two tables: sixteen optional
 * settings for line thickness, shader animation, segment layout, endpoint inputs and Perlin
 * offsets, and an optional-nullable table that extends the base renderer's nullable set with a
 * sprite and five particle-data inputs. RequiredNodes is not overridden, so the required set comes
 * from BaseParticleRenderer. Instance is the shared object.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Renderers;

using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleRenderers
{
    internal sealed class ParticleLightningRenderer : BaseParticleRenderer
    {
        public static readonly ParticleLightningRenderer Instance = new ParticleLightningRenderer();

        /// <summary>
        /// Built from an empty dictionary, so none of the base renderer's optional settings are
        /// valid here unless listed again. Most numeric settings use BasicType.Float rather than
        /// modifiable values; only LineThickness takes a Range.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new (
            new Dictionary<string, Validatable>()
            {
                { "LineThickness", Range.Instance(BasicType.Float) },
                { "EnableLightningShaderAnimation", BasicType.Bool },
                { "BlendLightningShaderAnimation", BasicType.Bool },
                { "UseSameSeedForEntireBolt", BasicType.Bool },
                { "IgnoreBoltEndingOverride", BasicType.Bool },
                { "IgnoreBoltStartOverride", BasicType.Bool },
                { "LightningShaderAnimationSegments", BasicType.Float },
                { "TimeShiftPerSegment", BasicType.Float },
                { "AnimationIntensity", BasicType.Float },
                { "SegmentOverlap", BasicType.Float },
                { "SourceLocationIn", ParticleDataID.Instance },
                { "DestLocationIn", ParticleDataID.Instance },
                { "DistPerSegment", BasicType.Float },
                { "XOffsetPerlin", PerlinNoise1D.Instance },
                { "YOffsetPerlin", PerlinNoise1D.Instance },
                { "BulgeExponent", BasicType.Float }
            });

        /// <summary>
        /// Starts from BaseParticleRenderer.BaseOptionalNullable and adds six keys. A name already
        /// in that base set would throw during type initialization.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new (
            new Dictionary<string, Validatable>(BaseParticleRenderer.BaseOptionalNullable)
            {
                { "LineSprite", Sprite.Instance },
                { "ScaleIn", ParticleDataID.Instance },
                { "ColorIn", ParticleDataID.Instance },
                { "UVRectIn", ParticleDataID.Instance },
                { "TimeIn", ParticleDataID.Instance },
                { "SeedIn", ParticleDataID.Instance }
            });

        public override string Name => "LightningRenderer";

        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;

        public ParticleLightningRenderer()
        {

        }
    }
}
