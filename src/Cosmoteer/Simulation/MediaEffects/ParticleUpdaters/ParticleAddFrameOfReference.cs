/*
 * Declares the fields of the AddFrameOfReference particle updater: the updater base's optional
 * fields plus VelocityInOut, a particle data ID.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Particles;
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;

internal sealed class ParticleAddFrameOfReference : BaseParticleDataUpdater {
    public static readonly ParticleAddFrameOfReference Instance = new();
    public override string Name => "AddFrameOfReference";

    public ParticleAddFrameOfReference() {}

    /// <summary>
    /// Copying BaseOptional keeps the common updater fields. Adding a key the base already holds
    /// would throw when the type is initialized.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
        new Dictionary<string, Validatable>(BaseOptional) {
            { "VelocityInOut", ParticleDataID.Instance },
        }
    );
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
