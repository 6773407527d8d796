/*
 * Selects a reward validator by type name. Types maps names, compared case-insensitively, to the
 * five reward leaf instances, and each key equals its leaf's Name. The constructor passes the key
 * name Type to the base.
 */
namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Rewards
{
	internal sealed class Reward : TypeValidatable
	{
		private static readonly ReadOnlyDictionary<string, Validatable> _types =
			new(new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
			{
				{ "CustomText", CustomTextReward.Instance },
				{ "Fame", FameReward.Instance },
				{ "Money", MoneyReward.Instance },
				{ "NoOp", NoOpReward.Instance },
				{ "Reputation", ReputationReward.Instance },
			});

		public static readonly Reward Instance = new();
		public override string Name => "Reward";

		protected override ReadOnlyDictionary<string, Validatable> Types => _types;

		public Reward() : base("Type") { }

		/// <summary>
		/// Each reward class registered in _types derives from this, and the protected constructor
		/// limits construction to subclasses.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
			protected Leaf() { }
		}
	}
}
