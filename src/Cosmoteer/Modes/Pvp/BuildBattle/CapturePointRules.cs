using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Halfling.Audio;

using System.Collections.ObjectModel;
using ObjectText.Misc;
using ObjectText.Nodes;
using ObjectText.Analyzer.Cosmoteer.Data;
using static ObjectText.Misc.Collectify;

/* Code is expected to be primarily initialize-once data structures,
 * and so AVOID using closures or concurrent collections when possible.
 * (Closures may capture the instance of 'this', which can be a memory leak.)
 * Closures are OK if they capture nothing and are 'static'-able.
 *
 * This is meant for initialization of many rules, this code shouldn't be copy-pasted into methods. Share the code through the lazy singleton references. */

namespace ObjectText.Analyzer.Cosmoteer.Modes.Pvp.BuildBattle {
	/// <summary>
	/// Schema for build-battle capture points. Every field is required, so there is no optional
	/// table and a missing key is always reported.
	/// </summary>
	internal sealed class CapturePointRules : GroupValidatable {
		/// <summary>
		/// Durations use Time rather than a plain float, and TextFadeZoomRange takes a float range,
		/// so a single number there is a type error.
		/// </summary>
		private static readonly ReadOnlyDictionary<string, Validatable> _required = Dict<string, Validatable>(
			("Radius", BasicType.Float),
			("TimeToCapture", Time.Instance),
			("TimeToUncapture", Time.Instance),
			("IncomeRate", BasicType.Float),
			("MinDistanceBuffer", BasicType.Float),
			("AreaExpand", BasicType.Float),
			("Circle", CircleRenderer.Instance),
			("ProgressCircle", CircleRenderer.Instance),
			("TextYOffset", BasicType.Float),
			("TextFadeZoomRange", Range.Instance(BasicType.Float)),
			("MinimapThicknessScale", BasicType.Float),
			("ProgressCircleTransitionDuration", Time.Instance),
			("ColorTransitionDuration", Time.Instance),
			("TransitionColorMultiply", Color.Instance),
			("AlertSound", ISoundEffect.Instance),
			("ActivateSound", ISoundEffect.Instance),
			("DeactivateSound", ISoundEffect.Instance));

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get => _required; }
		public override string Name { get => "CapturePoint"; }

		public static readonly CapturePointRules Instance = new CapturePointRules();
		public CapturePointRules(){}
	}
}
