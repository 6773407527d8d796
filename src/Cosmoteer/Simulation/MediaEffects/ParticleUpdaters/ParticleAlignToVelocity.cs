/*
 * Declares the fields of the AlignToVelocity particle updater: the updater base's optional fields
 * plus VelocityIn and RotationInOut, both checked as particle data IDs.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleAlignToVelocity : BaseParticleDataUpdater {
    public static readonly ParticleAlignToVelocity Instance = new();
    public override string Name => "AlignToVelocity";

    public ParticleAlignToVelocity() {}

    /// <summary>
    /// Both new keys are added to a copy of BaseOptional. A key that is already in the base would
    /// make initialization throw.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "VelocityIn", ParticleDataID.Instance },
            { "RotationInOut", ParticleDataID.Instance },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
