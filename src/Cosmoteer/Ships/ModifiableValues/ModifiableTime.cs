/*
 * Validates a modifiable value whose bare field form, BaseValue, MinValue and MaxValue use Time
 * rules.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class ModifiableTime : ModifiableValue
{
	public static readonly ModifiableTime Instance = new();
	public ModifiableTime() : base(Time.Instance) { }
	public override string Name { get; } = "ModifiableTime";
}
