/*
 * Validation rules for an AI comms module. A case-insensitive table maps five type keys to the
 * singleton rules for each module kind. The constructor passes "Type" to the TypeValidatable base,
 * and Types returns that table.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Ships.AI.CommsModules;

namespace ObjectText.Analyzer.Cosmoteer.Ships.AI;

internal sealed class AICommsModuleRules : TypeValidatable
{
    /// <summary>
    /// Because of OrdinalIgnoreCase, "trade" and "Trade" find the same entry. A repeated key in
    /// this initializer would make Add throw while the type initializes.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _types = new
        (new Dictionary<string, Validatable>(StringComparer.OrdinalIgnoreCase)
        {
            { "CrewProvider", AICrewProviderModuleRules.Instance },
            { "Dialogue", AIDialogueModuleRules.Instance },
            { "MissionProvider", AIMissionProviderModuleRules.Instance },
            { "TechProvider", AITechProviderModuleRules.Instance },
            { "Trade", AITradeModuleRules.Instance }
        });

    public AICommsModuleRules() : base("Type") { }

    public override string Name => "AICommsModule";
    protected override ReadOnlyDictionary<string, Validatable> Types => _types;

    /// <summary>
    /// This is declared after _types, and static initializers run in textual order, so the table
    /// already exists when this instance is constructed.
    /// </summary>
    public static readonly AICommsModuleRules Instance = new();

    /// <summary>
    /// Nested abstract base. Its protected constructor means it can only be created through a
    /// subclass.
    /// </summary>
    internal abstract class Leaf : GroupValidatable
    {
        protected Leaf() : base() { }
    }
}
