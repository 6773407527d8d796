/*
 * Validates a modifiable value whose bare field form, BaseValue, MinValue and MaxValue use Angle
 * rules.
 */
namespace ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;

internal sealed class ModifiableAngle : ModifiableValue
{
	public static readonly ModifiableAngle Instance = new();
	public ModifiableAngle() : base(Angle.Instance) { }
	public override string Name { get; } = "ModifiableAngle";
}
