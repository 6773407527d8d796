/*
 * Defines the DeliverResources objective spawner: an Amount range and a delivery location search
 * are required, a suggested collection area search is optional, and the resource is named either
 * by a single ResourceType ID or by a ResourceTypes array.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives
{
	internal sealed class DeliverResourcesObjective
	{
		internal sealed class Spawner : ObjectiveSpawner.Leaf
		{
			private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
			{
				{ "Amount", Range.Instance(BasicType.Int) },
				{ "DeliveryLocationTag", SpawnedObjectSearch.Instance },
			});

			private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable =
				new(new Dictionary<string, Validatable>(BaseOptionalNullable)
				{
					{ "SuggestedCollectionAreaTag", SpawnedObjectSearch.Instance },
				});

			/// <summary>
			/// The tuple pairs key names with validators by position: ResourceType is checked as
			/// one resource ID, and ResourceTypes as an array of resource IDs.
			/// </summary>
			private static (string[] keys, Validatable[] values)[] _requiredAlternative =
				[
					(["ResourceType", "ResourceTypes"], [ID<Resources.ResourceRules>.Instance, BasicType.Array(ID<Resources.ResourceRules>.Instance)])
				];

			public static readonly Spawner Instance = new();
			public override string Name => "DeliverResources";
			protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
			protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
			/// <summary>
			/// Among the spawners shown here, this is the only one that overrides
			/// RequiredAlternativePairs.
			/// </summary>
			protected override (string[], Validatable[])[] RequiredAlternativePairs => _requiredAlternative;
		}
	}
}
