/*
 * Describes the settings an emitter definition may hold. All four keys are optional, and both
 * initializer arrays validate each element through the particle data updater type dispatch.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles;

internal sealed class ParticleEmitterDef : GroupValidatable
{
	public static readonly ParticleEmitterDef Instance = new();

	public override string Name => "ParticleEmitterDef";

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// Uses the default comparer, so unlike the type tables these keys match case-sensitively.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>
		{
			{ "EmitPerSecond", BasicType.Float },
			{ "EmitPerOneShot", Range.Instance(BasicType.Int) },
			{ "PreInitializers", BasicType.Array(IParticleDataUpdater.Instance) },
			{ "PostInitializers", BasicType.Array(IParticleDataUpdater.Instance) }
		});
}
