/*
 * Validates a modifiable value whose bare field form, BaseValue, MinValue and MaxValue use Float
 * rules.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class ModifiableFloat : ModifiableValue
{
	public static readonly ModifiableFloat Instance = new();
	public ModifiableFloat() : base(BasicType.Float) { }
	public override string Name { get; } = "ModifiableFloat";
}
