/*
 * Field table for the updater named Operator. It holds the base fields, DataType and Operator
 * checked by GameEnums validators, and AIn, BIn and ResultOut checked by ParticleDataID.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles.Updaters;

internal sealed class ParticleOperator : BaseParticleDataUpdater
{
	public static readonly ParticleOperator Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(
		new Dictionary<string, Validatable>(BaseOptional)
		{
			["DataType"] = GameEnums.ParticleDataType,
			["AIn"] = ParticleDataID.Instance,
			["BIn"] = ParticleDataID.Instance,
			["ResultOut"] = ParticleDataID.Instance,
			["Operator"] = GameEnums.Operator,
		}
	);

	public override string Name => "Operator";
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
}
