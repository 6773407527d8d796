/*
 * Validates a modifiable value whose bare field form, BaseValue, MinValue and MaxValue use Int
 * rules.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class ModifiableInt : ModifiableValue
{
	public static readonly ModifiableInt Instance = new();
	public ModifiableInt() : base(BasicType.Int) { }
	public override string Name { get; } = "ModifiableInt";
}
