/*
 * Checks the ObjectText validators by parsing short .rules texts and collecting the diagnostics
 * the validators report. A private schema covers required, optional, void-allowed and alternative
 * nodes, and three value validators are checked against a node named V. Each case expects either
 * no diagnostics or exactly one, whose message contains the expected text.
 */
using ObjectText;
using ObjectText.Analyzer;
using ObjectText.Misc;
using ObjectText.Nodes;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;
using System.Collections.ObjectModel;

namespace CosmoteerLanguageServer.Tests;

public class ValidationTests
{
    /// <summary>
    /// Size must be an Int and Count may be one. Label may also appear as a bare VoidNode. Exactly
    /// one of Ship or Ships must be defined.
    /// </summary>
    private sealed class Schema : NullableAlternativeGroupValidatable
    {
        public static readonly Schema Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes { get; } = new(new Dictionary<string, Validatable> { ["Size"] = BasicType.Int });
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; } = new(new Dictionary<string, Validatable> { ["Count"] = BasicType.Int });
        protected override ReadOnlyDictionary<string, Validatable> OptionalNullableNodes { get; } = new(new Dictionary<string, Validatable> { ["Label"] = BasicType.String });
        protected override (string[], Validatable[])[] RequiredAlternativePairs { get; } = [(["Ship", "Ships"], [BasicType.String, BasicType.String])];
    }

    // Reads the text as a .rules file and validates its root (or its node V) as the given validator.
    private static List<Diagnostic> Validate(string text, Validatable validatable, bool atV = false)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The shared state is created only when nothing has set it yet, so an existing instance
        // keeps its own root folder.
        LanguageServerStateProvider.Instance ??= new LanguageServerState(null!, folder);
        Context ctx = new(0);
        OTFile file = new(ref ctx, new AbsolutePath(folder, "test.rules"), text, null);
        // Parse errors fail the test here. Because of this check, the list returned later holds
        // only validator diagnostics.
        Assert.Empty(ctx.Diagnostics.Values.SelectMany(d => d));
        // This starts as the file root with no parent context and is replaced by V when atV is
        // set.
        ParentNode.ChildWithContext<INode> node = new(file, null);
        if (atV)
            Assert.True(file.TryGetNode(ref ctx, "V", null, out node));
        validatable.ValidateNode(node, ref ctx);
        return ctx.Diagnostics.Values.SelectMany(d => d).ToList();
    }

    [Theory]
    [InlineData("Size = 1; Ship = a; Label;", null)]
    [InlineData("Ship = a", "'<file root>' is missing required node 'Size'")]
    [InlineData("Size = 1; Ship = a; Count [1]", "Unable to deserialize an Int from Non-FieldNode")]
    [InlineData("Size; Ship = a", "'Size' can not be a VoidNode.")]
    [InlineData("Size = 1", "Must define one of 'Ship', 'Ships'.")]
    [InlineData("Size = 1; Ship = a; Ships = b", "Multiple properties of the same type are defined: 'Ship', 'Ships'.")]
    public void GroupSchema_ReportsEachBrokenRule(string text, string? expected)
    {
        var diagnostics = Validate(text, Schema.Instance);

        if (expected is null)
            Assert.Empty(diagnostics);
        else
            Assert.Contains(expected, Assert.Single(diagnostics).Message);
    }

    [Theory]
    [InlineData("Range", "V = [1, 2.5]", null)]
    [InlineData("Range", "V = [1, 2, 3]", "Unable to read a Range from list with 3 values.")]
    [InlineData("Color", "V { R = 1; G = 0.5; B = 0 }", null)]
    [InlineData("Color", "V = [1, 0]", "Color requires 3 or 4 values but found 2.")]
    [InlineData("Time", "V = 2.5", null)]
    [InlineData("Time", "V = [2.5]", "Unable to deserialize a Float from Non-FieldNode")]
    public void ValueValidators_AcceptGoodValuesAndReportBadOnes(string kind, string text, string? expected)
    {
        // Range reads Float values, so 2.5 is accepted, while a three-item list is rejected by its
        // length. Time takes one plain float, so a list form fails.
        Validatable validatable = kind switch
        {
            "Range" => ObjectText.Analyzer.Range.Instance(BasicType.Float),
            "Color" => Color.Instance,
            _ => Time.Instance,
        };

        var diagnostics = Validate(text, validatable, atV: true);

        if (expected is null)
            Assert.Empty(diagnostics);
        else
            Assert.Contains(expected, Assert.Single(diagnostics).Message);
    }
}
