/*
 * Root schema for the status definitions. It requires the atlas texture parameters and a Statuses
 * array, and validates every element of that array with the shared StatusType rules, which in turn
 * reach the nested status groups.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.Rendering;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Statuses;

internal sealed class StatusTypes : GroupValidatable
{
	public static readonly StatusTypes Instance = new StatusTypes();

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new ReadOnlyDictionary<string, Validatable>(
		new Dictionary<string, Validatable>
		{
			{ "AtlasTextureParams", AtlasTextureParams.Instance },
			{ "Statuses", BasicType.Array(StatusType.Instance) },
		});

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	public override string Name => "StatusTypes";

	public StatusTypes()
	{
	}
}
