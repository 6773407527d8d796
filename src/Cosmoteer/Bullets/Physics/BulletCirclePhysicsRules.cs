/*
 * Declares the CirclePhysics bullet component. It requires a float Radius and a float Density, and
 * reuses the shared BulletPhysicsRules optional and nullable tables.
 */
using ObjectText.
Misc;
using ObjectText.Nodes;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Physics;

internal sealed class BulletCirclePhysicsRules : BulletPhysicsRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Radius", BasicType.Float },
		{ "Density", BasicType.Float }
	});

	/// <summary>
	/// Density is required here just as for the box shape, so both shapes list it in their own
	/// tables.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseNullableOptional;

	public override string Name => "CirclePhysics";
	public static readonly BulletCirclePhysicsRules Instance = new();
	public BulletCirclePhysicsRules() { }
}
