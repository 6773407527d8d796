/*
 * Declares the schema for the role settings group. It requires two color nodes and two float
 * ranges, and one shared instance carries the "Role" label.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Roles;

internal sealed class RoleRules : GroupValidatable
{
	public static readonly RoleRules Instance = new RoleRules();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "DefaultRoleColor", Color.Instance },
			{ "NewRoleColor", Color.Instance },
			{ "RoleColorSRange", Range.Instance(BasicType.Float) },
			{ "RoleColorVRange", Range.Instance(BasicType.Float) },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	public override string Name => "Role";

	public RoleRules()
	{
	}
}
