
/*
 * Defines the DebugEvent objective spawner, which requires EventCount as an integer range and
 * otherwise accepts only the inherited optional-nullable nodes.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives
{
	internal sealed class DebugEventObjective
	{
		internal sealed class Spawner : ObjectiveSpawner.Leaf
		{
			private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
			{
				{ "EventCount", Range.Instance(BasicType.Int) },
			});

			public static readonly Spawner Instance = new();
			public override string Name => "DebugEvent";
			protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
			protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => BaseOptionalNullable;
		}
	}
}
