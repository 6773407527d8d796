/*
 * Describes which fields a ParticleSystemDef group may contain, for the analyzer's validation.
 * Plain optional fields sit in one table and the Renderer and Material entries in a second. Both
 * tables reach the NullableGroupValidatable base through the two overridden properties.
 */
using System.Collections.ObjectModel;
using ObjectText.Misc;

namespace ObjectText.Analyzer.Halfling.Particles;

internal sealed class ParticleSystemDef : NullableGroupValidatable
{
	/// <summary>
	/// Initializers and Updaters use the same array validator over IParticleDataUpdater, so both
	/// accept the same set of updater kinds.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>
		{
			["EmitPerSecond"] = BasicType.Float,
			["EmitPerOneShot"] = BasicType.Int,
			["Initializers"] = BasicType.Array(IParticleDataUpdater.Instance),
			["Updaters"] = BasicType.Array(IParticleDataUpdater.Instance),
			["DeleteMode"] = GameEnums.ParticleDeleteMode,
			["FpsCompensation"] = GameEnums.FpsCompensationMode,
			["FpsCompensationStrength"] = BasicType.Float,
			["EnableMultithreading"] = BasicType.Bool,
			["InitCapacity"] = BasicType.Int,
		}
	);

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(
		new Dictionary<string, Validatable>
		{
			["Renderer"] = IParticleRenderer.Instance,
			["Material"] = Material.Instance,
		}
	);

	/// <summary>
	/// The tables are static and built once, so this shared instance and any other use see the same
	/// field rules.
	/// </summary>
	public static readonly ParticleSystemDef Instance = new();

	public override string Name => "ParticleSystemDef";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes =>
		_optionalNullable;
}
