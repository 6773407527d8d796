using ObjectText.Nodes;

namespace ObjectText.Analyzer.Halfling.Particles.Renderers;

/// <summary>
/// Represents a <see langword="StandardParticleQuadRenderer"/> <see langword="ObjectText"/> node.
/// </summary>
internal class StandardParticleQuadRenderer : BaseParticleRenderer
{
    /// <inheritdoc />
    public override string Name => "StandardQuadRenderer";

    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
    
    /// <inheritdoc />
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
    
    /// <summary>
    /// Gets an instance of the <see cref="StandardParticleQuadRenderer"/> class.
    /// </summary>
    public static readonly StandardParticleQuadRenderer Instance = new();
    
    /// <summary>
    /// Gets the optionals nodes available to <see langword="StandardParticleQuadRenderer"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(
        new Dictionary<string, Validatable>
        {
            { "LocationIn", ParticleDataID.Instance },
            { "BaseSize", Vector2.Instance },
            { "Offset", Vector2.Instance }
        });
    
    /// <summary>
    /// Gets the optionals nullable nodes available to <see langword="StandardParticleQuadRenderer"/> inheritors.
    /// </summary>
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptionalNullable = new(
        new Dictionary<string, Validatable>(BaseParticleRenderer.BaseOptionalNullable)
        {
            { "ScaleIn", ParticleDataID.Instance },
            { "Scale2In", ParticleDataID.Instance },
            { "RotationIn", ParticleDataID.Instance },
            { "ColorIn", ParticleDataID.Instance },
            { "UvRectIn", ParticleDataID.Instance }
        });
}
