/*
 * Lists the keys a background object entry may hold, pairing each key name with the validator for
 * its value, and exposes them to the base type through RequiredNodes and OptionalNullableNodes. A
 * value wrapped in Range.Instance takes its element validator as the argument, so Count is checked
 * over int and Size over Vector2.
 */
using System.Collections.ObjectModel;
using ObjectText.Analyzer.Halfling.Generator;

namespace ObjectText.Analyzer.Cosmoteer.BackGrounds;

internal sealed class BackgroundObjectRules : NullableGroupValidatable
{
	/// <summary>
	/// Static initializers run in textual order, so this instance is built before the tables below
	/// are assigned; the properties read the fields on each access instead of capturing them at
	/// construction.
	/// </summary>
	public static readonly BackgroundObjectRules Instance = new();

	private static readonly ReadOnlyDictionary<string, Validatable> _required =
		new(new Dictionary<string, Validatable>
		{
			{ "Count", Range.Instance(BasicType.Int) },
			{ "TextureFiles", BasicType.Array(BasicType.AbsolutePath) }
		});

	private static readonly ReadOnlyDictionary<string, Validatable> _nullable =
		new(new Dictionary<string, Validatable>
		{
			{ "Name", BasicType.String },
			{ "Size", Range.Instance(Vector2.Instance) },
			{ "Scale", Range.Instance(BasicType.Float) },
			{ "Z", Range.Instance(BasicType.Float) },
			{ "Rot", Arc.Instance },
			{ "RotSpeed", Range.Instance(Angle.Instance) },
			{ "ColorHue", Range.Instance(BasicType.Float) },
			{ "ColorSat", Range.Instance(BasicType.Float) },
			{ "ColorVal", Range.Instance(BasicType.Float) },
			{ "ColorAlpha", Range.Instance(BasicType.Float) },
			{ "TwinkleInterval", Range.Instance(Time.Instance) },
			{ "TwinkleAddColor", Range.Instance(Color.Instance) },
			{ "PerlinProbability", PerlinNoise2D.Instance },
			{ "PerlinRandExponent", BasicType.Float }
		});

	public override string Name => "BackgroundObject";

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _nullable;
}
