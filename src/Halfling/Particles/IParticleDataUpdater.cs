/*
 * Validates a particle data updater entry by looking its type name up in a fixed, case-insensitive
 * table and handing the rest to the validator singleton registered under that name. Each table
 * entry is the shared Instance of a concrete updater validator. Other rules, such as the emitter
 * initializer arrays, point at this class's Instance to get the whole dispatch. The nested Leaf is
 * a nullable group base that only subclasses can construct.
 */
using ObjectText.Analyzer.Halfling.Particles.Updaters;
using ObjectText.Analyzer.Halfling.Scene2D.Particles;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects.ParticleUpdaters;
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Particles;

internal sealed class IParticleDataUpdater : TypeValidatable
{
	/// <summary>
	/// Static field initializers run in textual order, so this instance is created before _types is
	/// assigned. Types reads _types only when it is called later, so the table is in place by then.
	/// </summary>
	public static readonly IParticleDataUpdater Instance = new();

	public override string Name => "IParticleDataUpdater";

	/// <summary>
	/// Passes "Type" to the TypeValidatable base. The constructor is public, but every instance
	/// reads the same static _types table.
	/// </summary>
	public IParticleDataUpdater() : base("Type") { }

	protected override ReadOnlyDictionary<string, Validatable> Types => _types;
	/// <summary>
	/// Built with StringComparer.OrdinalIgnoreCase, so "lerp" and "Lerp" find the same entry. Keys
	/// must match the data exactly as written. A few keep the "Particle" prefix
	/// (ParticleRotationFromNormal, ParticleNormalFromRotation, ParticleLightNormal), while most
	/// drop it. A new key that equals an existing one when case is ignored makes the initializer's
	/// Add throw when the class first loads, so entries must stay unique under that comparer.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _types = new(
		new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
		{
			{ "VariableLifetime", ParticleVariableLifetime.Instance },
			{ "UvSprites", ParticleUvSprites.Instance },
			{ "UvAnimation", ParticleUvAnimation.Instance },
			{ "SetValue", ParticleSetValue.Instance },
			{ "SetRandomVelocityFromPoint", ParticleSetRandomVelocityFromPoint.Instance },
			{ "SetRandomVelocity", ParticleSetRandomVelocity.Instance },
			{ "SetRandomHsvColor", ParticleSetRandomHsvColor.Instance },
			{ "SetRandomCircle", ParticleSetRandomCircle.Instance },
			{ "SetRandom", ParticleSetRandom.Instance },
			{ "ScalarOperator", ParticleScalarOperator.Instance },
			{ "RotateVectorRandom", ParticleRotateVectorRandom.Instance },
			{ "PerpendicularVector", ParticlePerpendicularVector.Instance },
			{ "OperatorConst", ParticleOperatorConst.Instance },
			{ "Operator", ParticleOperator.Instance },
			{ "Lifetime", ParticleLifetime.Instance },
			{ "Lerp", ParticleLerp.Instance },
			{ "ColorRamp", ParticleColorRamp.Instance },
			{ "VelocityToWorldSpace", ParticleVelocityToWorldSpace.Instance },
			{ "SetWorldSpaceVelocity", ParticleSetWorldSpaceVelocity.Instance },
			{ "SetWorldSpaceScale", ParticleSetWorldSpaceScale.Instance },
			{ "SetWorldSpaceRotation", ParticleSetWorldSpaceRotation.Instance },
			{ "SetWorldSpaceLocation", ParticleSetWorldSpaceLocation.Instance },
			{ "ScaleToWorldSpace", ParticleScaleToWorldSpace.Instance },
			{ "RotationToWorldSpace", ParticleRotationToWorldSpace.Instance },
			{ "LocationToWorldSpace", ParticleLocationToWorldSpace.Instance },
			{ "DirectionFromWorldSpace", ParticleDirectionFromWorldSpace.Instance },
			{ "WorldScaleFromPartSize", ParticleWorldScaleFromPartSize.Instance },
			{ "WorldLocationFromPartRect", ParticleWorldLocationFromPartRect.Instance },
			{ "WorldLocationFromPartCenter", ParticleWorldLocationFromPartCenter.Instance },
			{ "VelocityFromIntensity", ParticleVelocityFromIntensity.Instance },
			{ "ValueCurve", ParticleValueCurve.Instance },
			{ "UvFlip", ParticleUvFlip.Instance },
			{ "SetBulletBarrierID", ParticleSetBulletBarrierID.Instance },
			{ "ScaleFromIntensity", ParticleScaleFromIntensity.Instance },
			{ "ScaleFromCamera", ParticleScaleFromCamera.Instance },
			{ "ParticleRotationFromNormal", ParticleRotationFromNormal.Instance },
			{ "RandomRotationByIndex", ParticleRandomRotationByIndex.Instance },
			{ "ParticleNormalFromRotation", ParticleNormalFromRotation.Instance },
			{ "LocationFromSource", ParticleLocationFromSource.Instance },
			{ "LocationFromPartRect", ParticleLocationFromPartRect.Instance },
			{ "LocationFromCustomShape", ParticleLocationFromCustomShape.Instance },
			{ "LocationAndValueFromCustomShape", ParticleLocationAndValueFromCustomShape.Instance },
			{ "LocalBarrier", ParticleLocalBarrier.Instance },
			{ "ParticleLightNormal", ParticleLightNormal.Instance },
			{ "InheritVelocity", ParticleInheritVelocity.Instance },
			{ "GetHitNormal", ParticleGetHitNormal.Instance },
			{ "FpsCompensator", ParticleFpsCompensator.Instance },
			{ "EndPointFromCustomShape", ParticleEndPointFromCustomShape.Instance },
			{ "CrewColor", ParticleCrewColor.Instance },
			{ "ConstructVector2", ParticleConstructVector2.Instance },
			{ "ColorFromSource", ParticleColorFromSource.Instance },
			{ "Barrier", ParticleBarrier.Instance },
			{ "AssignIndex", ParticleAssignIndex.Instance },
			{ "AlternatingConstVector2", ParticleAlternatingConstVector2.Instance },
			{ "AlignToVelocity", ParticleAlignToVelocity.Instance },
			{ "AddFrameOfReference", ParticleAddFrameOfReference.Instance },
			{ "OffsetByIndex", ParticleOffsetByIndex.Instance }
		});


	/// <summary>
	/// Leaf has only a protected constructor, so it can't be created directly and serves only as a
	/// base for subclasses that take the nullable group rules.
	/// </summary>
	internal abstract class Leaf : NullableGroupValidatable
	{
		protected Leaf() { }
	}
}
