/*
 * Describes the codex data as three nested layers of node rules. The codex group requires an array
 * of pages, a sound effect and a hash set of strings. Each page requires an ID, two text keys and
 * an array of entries, and each entry may carry an image and a text key. Each layer reaches the
 * next through that type's shared Instance, and each hands its tables to the base class only
 * through property overrides.
 */
using System;
using System.Collections.Generic;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Simulation;
using ObjectText.Analyzer.Halfling.Audio;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Codex;

sealed class CodexPageEntryRules : NullableGroupValidatable
{
    public static readonly CodexPageEntryRules Instance = new();

    /// <summary>
    /// Both nodes sit only in the optional-nullable table, and the class overrides no other table,
    /// so no node of an entry is listed as required.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
    (
        new Dictionary<string, Validatable>()
        {
            {"Image", Sprite.Instance},
            {"TextKey", KeyString.Instance}
        }
    );

    public override string Name
    {
        get => "CodexPageEntry";
    }

    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}

sealed class CodexPageRules : NullableGroupValidatable
{
    public static readonly CodexPageRules Instance = new();

    /// <summary>
    /// Entries is checked with CodexPageEntryRules through BasicType.Array; that is the only link
    /// from a page to its entry rules.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new
    (
        new Dictionary<string, Validatable>()
        {
            {"ID", BasicType.String},
            {"TitleKey", KeyString.Instance},
            {"TabNameKey", KeyString.Instance},
            {"Entries", BasicType.Array(CodexPageEntryRules.Instance)}
        }
    );

    private static readonly ReadOnlyDictionary<string, Validatable> _optional = new
    (
        new Dictionary<string, Validatable>()
        {
            {"AutoOpen", BasicType.Bool},
            {"AutoPause", BasicType.Bool},
            {"IsTip", BasicType.Bool},
            {"CenterScreen", BasicType.Bool}
        }
    );

    /// <summary>
    /// The three nodes here share CompiledCode checking. The four flags above live in a separate
    /// optional table with plain Bool checks.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _optionalNullable = new
    (
        new Dictionary<string, Validatable>()
        {
            {"ShowCondition", CompiledCode.Instance},
            {"TempShowCondition", CompiledCode.Instance},
            {"OnSeen", CompiledCode.Instance}
        }
    );

    public override string Name
    {
        get => "CodexPage";
    }
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
    protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes => _optionalNullable;
}

sealed class CodexRules : GroupValidatable
{
    public static readonly CodexRules Instance = new();

    /// <summary>
    /// Unlike its page and entry types, this top-level group is not nullable. TipsRequiredTutorials
    /// is checked only as a hash set of strings.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new
    (
        new Dictionary<string, Validatable>()
        {
            {"CodexPages", BasicType.Array(CodexPageRules.Instance)},
            {"NewTutorialSound", ISoundEffect.Instance},
            {"TipsRequiredTutorials", BasicType.HashSet(BasicType.String)}
        }
    );

    public override string Name
    {
        get => "Codex";
    }
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
}
