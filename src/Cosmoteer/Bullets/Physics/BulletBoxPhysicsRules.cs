/*
 * Declares the BoxPhysics bullet component. It requires a two-component Size and a float Density,
 * and takes its optional and nullable tables from the shared BulletPhysicsRules defaults.
 */
using ObjectText.Misc;
using ObjectText.Nodes;
using System.Collections.Generic;

namespace ObjectText.Analyzer.Cosmoteer.Bullets.Physics;

internal sealed class BulletBoxPhysicsRules : BulletPhysicsRules
{
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
		{ "Size", Vector2.Instance },
		{ "Density", BasicType.Float }
	});

	/// <summary>
	/// Only the required table differs from the circle shape, which needs Radius instead of Size.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseNullableOptional;

	public override string Name => "BoxPhysics";
	public static readonly BulletBoxPhysicsRules Instance = new();
	public BulletBoxPhysicsRules() { }
}
