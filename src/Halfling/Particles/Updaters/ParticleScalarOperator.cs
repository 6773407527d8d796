/*
 * Field table for ScalarOperator. Its keys match those of Operator exactly and are only listed in
 * a different order, which makes no difference to dictionary lookups; only the reported Name
 * differs.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleScalarOperator : BaseParticleDataUpdater
{
	public static readonly ParticleScalarOperator Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["AIn"] = ParticleDataID.Instance,
			["DataType"] = GameEnums.ParticleDataType,
			["BIn"] = ParticleDataID.Instance,
			["ResultOut"] = ParticleDataID.Instance,
			["Operator"] = GameEnums.Operator,
		}
	);

	public override string Name => "ScalarOperator";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
