namespace ObjectText.Analyzer.Cosmoteer.Ships.AI
{
	using System.Collections.Generic;
	using System.Collections.ObjectModel;

	using ObjectText.Analyzer.Cosmoteer.Ships.AI.TargetingModules;

	internal sealed class AITargetingModuleRules : TypeValidatable
	{
		/// <summary>
		/// Base for the targeting leaf validators.
		/// </summary>
		internal abstract class Leaf : GroupValidatable
		{
			protected Leaf() { }
		}

		public static readonly AITargetingModuleRules Instance = new AITargetingModuleRules();

		public override string Name => "AITargetingModule";

		/// <summary>
		/// The table has one entry but is still case-insensitive, so "valuetargeter" resolves to
		/// AIValueTargeterModuleRules.Instance.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _types =
			new ReadOnlyDictionary<string, Validatable>(
				new Dictionary<string, Validatable>(System.StringComparer.OrdinalIgnoreCase)
				{
					{ "ValueTargeter", AIValueTargeterModuleRules.Instance }
				});

		protected override ReadOnlyDictionary<string, Validatable> Types => _types;

		public AITargetingModuleRules() : base("Type") { }
	}
}
