/*
 * Field table for SetValue. It holds the base fields, DataOut checked by ParticleDataID, and an
 * empty-key entry validated by FlexValue, so the value's type is named by a ValueType field.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleSetValue : BaseParticleDataUpdater
{
	public static readonly ParticleSetValue Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["DataOut"] = ParticleDataID.Instance,
			[""] = FlexValue.Instance,
		}
	);

	public override string Name => "SetValue";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
