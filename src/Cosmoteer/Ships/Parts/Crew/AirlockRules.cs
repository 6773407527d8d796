using System.Collections.ObjectModel;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts.Crew;


/// <summary>
/// Validation rules for PartAirlock.
/// </summary>
internal sealed class AirlockRules : OperationalPartComponentRules
{
	/// <summary>
	/// Required nodes this component must have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	/// <summary>
	/// All four fields are required. The eject velocity and direction are ranges, of a float and of
	/// an angle.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
	{
        { "EnterExitPoint", Vector2.Instance },
		{ "NuggetEjectVelocity", Range.Instance(BasicType.Float) },
		{ "NuggetEjectDirection", Range.Instance(Angle.Instance) },
		{ "NuggetEjectDoorOpenDuration", Time.Instance },
	});


	/// <summary>
	/// Optional nodes this component may have.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
	/// <summary>
	/// The entry and exit toggles are component IDs. The two effect lists take multi-media-effect
	/// definitions, added on top of the inherited optional fields.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(BaseOptional)
	{
        { "UITileRect", Rect.Instance },
		{ "EntryToggle", ID<PartComponentRules>.Instance },
		{ "ExitToggle", ID<PartComponentRules>.Instance },
		{ "CrewLeaveEffects", MultiMediaEffectRules.Instance },
		{ "CrewEnterEffects", MultiMediaEffectRules.Instance },
	});


	/// <summary>
	/// Static singleton.
	/// </summary>
	public static readonly AirlockRules Instance = new();


	/// <summary>
	/// Metadata describing this component.
	/// </summary>
	public override string Name => "Airlock";
}
