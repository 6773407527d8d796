/*
 * Schema for a status value filter, used by value modulators as their StatusFilter node. Both
 * bounds are optional floats, so a filter may give either, both or neither.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

internal sealed class StatusValueFilter : GroupValidatable
{
	public static readonly StatusValueFilter Instance = new StatusValueFilter();

	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "MinValue", BasicType.Float },
			{ "MaxValue", BasicType.Float },
		});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "StatusValueFilter";

	public StatusValueFilter()
	{
	}
}
