/*
 * Field table for OperatorConst. It is like Operator but has only AIn and no BIn or DataType
 * field; an entry under the empty key is instead validated by FlexValue, which takes its type from
 * a ValueType field.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleOperatorConst : BaseParticleDataUpdater
{
	public static readonly ParticleOperatorConst Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["AIn"] = ParticleDataID.Instance,
			["ResultOut"] = ParticleDataID.Instance,
			["Operator"] = GameEnums.Operator,
			[""] = FlexValue.Instance,
		}
	);

	public override string Name => "OperatorConst";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
