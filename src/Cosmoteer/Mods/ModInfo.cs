/*
 * Validates a mod's info group. It first runs the table-driven checks for required,
 * nullable-optional and alternative fields, and then applies two extra rules. The ID must contain
 * a dot that is neither its first nor its last character. Each entry of CompatibleGameVersions is
 * compared against two fixed version sets, and mismatches produce warnings rather than errors. The
 * nested ModShipLibrary describes the entries allowed in ShipLibraries.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Mods;

internal sealed class ModInfo : NullableAlternativeValidatable {
	/// <summary>
	/// These are the versions the engine check accepts; entries are compared against this set only
	/// after any letter suffix has been stripped.
	/// </summary>
	private static readonly HashSet<string> compatibleLSPVersions = [
		"0.30.4",
	];

	/// <summary>
	/// Exact version strings, suffixes included, that are accepted as compatible mod versions.
	/// </summary>
	private static readonly HashSet<string> compatibleModVersions = [
		"0.30.0",
		"0.30.0a",
		"0.30.0b",
		"0.30.0c",
		"0.30.0d",
		"0.30.0e",
		"0.30.1",
		"0.30.1a",
		"0.30.1b",
		"0.30.2",
		"0.30.2a",
		"0.30.2b",
		"0.30.3",
		"0.30.3a",
		"0.30.3b",
		"0.30.3c",
		"0.30.3d",
		"0.30.4",
		"0.30.4a",
	];

	public static readonly ModInfo Instance = new();
	public override string Name => "ModInfo";

	private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
		{ "ID", BasicType.String },
		{ "Name", BasicType.String },
	});

	private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>() {
		{ "Version", BasicType.String },
		{ "CompatibleGameVersions", BasicType.Array(BasicType.String) },
		{ "Author", BasicType.String },
		{ "Description", BasicType.String },
		{ "Logo", BasicType.AbsolutePath },
		{ "StringsFolder", BasicType.AbsolutePath },
		{ "ShipLibraries", BasicType.Array(ModShipLibrary.Instance) },
	});

	/// <summary>
	/// Each tuple pairs names with validators by position; here both ModifiesGameplay and
	/// ModifiesMultiplayer are checked as bools.
	/// </summary>
	private static readonly (string[] Names, Validatable[] Validators)[] _optionalAlternative = [
		(["ModifiesGameplay", "ModifiesMultiplayer"], [BasicType.Bool, BasicType.Bool]),
	];

	protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
	protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	protected override (string[], Validatable[])[] OptionalAlternativePairs => _optionalAlternative;

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx) {
		// Only a GroupNode can hold the fields, so any other node kind stops validation after one
		// error.
		if (childInfo.Child is not GroupNode groupNode) {
			ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from Non-GroupNode '{childInfo.Child.GetType().Name}'.");
			return;
		}

		ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(groupNode, childInfo.Context), ref ctx);

		if (groupNode.TryGetNode(ref ctx, "ID", childInfo.Context, out var idInfo)) {
			// Only a FieldNode ID gets the format check; other node kinds are left to the
			// table-driven check.
			if (idInfo.Child is FieldNode idField) {
				var dotIndex = idField.Value.IndexOf('.');
				// Only the first dot is used. 'author.mod' passes because the dot is at index 6 of
				// a length of 10, while 'mod', '.mod' and 'mod.' fail because the index is -1, 0
				// or the last position.
				if (dotIndex < 1 || dotIndex >= idField.Value.Length - 1)
					ctx.AddError(idField, $"Mod ID '{idField.Value}' must be in the form of 'author_name.mod_name'.");
			}
		}

		if (groupNode.TryGetNode(ref ctx, "CompatibleGameVersions", childInfo.Context, out var compatVersionsInfo)) {
			if (compatVersionsInfo.Child is ListNode compatVersionList) {
				var warnedLSPVersion = false;
				foreach (var compatVersion in compatVersionList.GetChildren(ref ctx, null)) {
					if (compatVersion is FieldNode versionField) {
						// Everything from the first letter onward is dropped, so '0.30.4a' becomes
						// '0.30.4' for the engine comparison.
						var cleanedVersion = Regex.Replace(versionField.Value, "[a-zA-Z].*$", "");

						// The flag limits the engine warning to one per list, placed on the list
						// node, however many entries miss.
						if (!compatibleLSPVersions.Contains(cleanedVersion) && !warnedLSPVersion) {
							ctx.AddWarning(compatVersionsInfo.Child, $"The LSP engine might not be compatible with this game version. (Designed for {string.Join(", ", compatibleLSPVersions)})\n"
								+ "False positives and false negatives are to be expected.");
							warnedLSPVersion = true;
						}

						// The raw value is used here, so a suffix must match exactly; for example,
						// '0.30.4b' warns here even though its cleaned form '0.30.4' passes the
						// engine check.
						if (!compatibleModVersions.Contains(versionField.Value)) {
							ctx.AddWarning(compatVersion, $"'{versionField.Value}' is not a compatible mod version.");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Validates each ShipLibraries entry: Folder (an absolute path) and NameKey (a string) are
	/// required, and TooltipKey is an optional nullable string.
	/// </summary>
	internal sealed class ModShipLibrary : NullableGroupValidatable {
		public static readonly ModShipLibrary Instance = new();
		public override string Name => "ModShipLibrary";

		private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() {
			{ "Folder", BasicType.AbsolutePath },
			{ "NameKey", BasicType.String },
		});

		private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new(new Dictionary<string, Validatable>() {
			{ "TooltipKey", BasicType.String },
		});

		protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
