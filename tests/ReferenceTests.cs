/*
 * Checks how references resolve: relative, top-level, list-index, other-file, game-relative and
 * inherited paths. It also checks the ReferencedByNodes back-links, the error for each
 * unresolvable or circular reference, and, through LspClient, references found from two open
 * files. ReadMain writes other.rules beside main.rules and game.rules directly in Data, then
 * parses Main as Data/mod/main.rules.
 */
using System.Text.Json.Nodes;
using ObjectText;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace CosmoteerLanguageServer.Tests;

public class ReferenceTests
{
    private const string Main = """
        Top = 1
        G
        {
            V = 2
            Sub
            {
                Up = &../V
                ToTop = &~/Top
                Other = &<other.rules>/Thing
                FromGame = &<./Data/game.rules>/Thing
            }
            Near = &V
            L [ 10, 20 ]
            Second = &L/1
        }
        Base { X = 5; Y = &X }
        Derived : &Base { X = 7; FirstBase = &^/0/X }
        """;

    private static OTFile ReadMain(out Context ctx, string main = Main)
    {
        string game = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(game, "Data", "mod"));
        // <other.rules> is found beside main.rules (Thing = 3), and <./Data/game.rules> under the
        // game folder (Thing = 4).
        File.WriteAllText(Path.Combine(game, "Data", "mod", "other.rules"), "Thing = 3");
        File.WriteAllText(Path.Combine(game, "Data", "game.rules"), "Thing = 4");
        LanguageServerStateProvider.Instance = new LanguageServerState(null!, game);
        ctx = new Context(0);
        return new OTFile(ref ctx, new AbsolutePath(game, "Data/mod/main.rules"), main, null);
    }

    /// <summary>
    /// Traced on Main: Up = &amp;../V goes from Sub to G, whose V is 2. Second = &amp;L/1 takes the
    /// zero-based second entry, 20. Derived/Y resolves &amp;X in Derived, where X is 7, not Base's
    /// 5. FirstBase = &amp;^/0/X reads X of the first inherited node, Base, so it is 5.
    /// </summary>
    [Theory]
    [InlineData("G/Near", "2")]
    [InlineData("G/Sub/Up", "2")]
    [InlineData("G/Sub/ToTop", "1")]
    [InlineData("G/Sub/Other", "3")]
    [InlineData("G/Sub/FromGame", "4")]
    [InlineData("G/Second", "20")]
    [InlineData("Derived/Y", "7")]
    [InlineData("Derived/FirstBase", "5")]
    public void Reference_ResolvesToItsTarget(string path, string value)
    {
        OTFile file = ReadMain(out Context ctx);

        // FindAtPath follows the reference through to the field it points at, so Value is the
        // target's text.
        var target = Assert.IsAssignableFrom<FieldNode>(file.FindAtPath(ref ctx, path));
        Assert.Equal(value, target.Value);
        Assert.Empty(ctx.Diagnostics);
        Assert.Empty(file.UnresolvedReferences);
    }

    [Fact]
    public void ResolvedReference_IsInItsTargetsReferencedByNodes_UntilRemoved()
    {
        OTFile file = ReadMain(out Context ctx);
        var g = (GroupNode)file.FindAtPath(ref ctx, "G")!;
        INode v = file.FindAtPath(ref ctx, "G/V")!;
        // Only Near and Up point at G/V. Order makes the check independent of the order in which
        // the back-links were added.
        Assert.Equal(["Near", "Up"], v.ReferencedByNodes.Select(r => ((IGroupedNode)r).Name).Order());

        // G's children are V and then Sub, so index 1 removes Sub, and Up's back-link goes with
        // it.
        g.LocalChildren.Remove(ref ctx, g.LocalChildren[1]);

        Assert.Equal("Near", ((IGroupedNode)Assert.Single(v.ReferencedByNodes)).Name);
    }

    [Theory]
    [InlineData("A = &Nope", "Path 'Nope' can not be resolved: 'Nope' not found.")]
    [InlineData("A = &../B", "Path '../B' can not be resolved: '..' goes above the top of the file.")]
    [InlineData("A = &<missing.rules>/B", "Path '<missing.rules>/B' can not be resolved: File not found: 'missing.rules'.")]
    [InlineData("A = &A", "Circular reference: '&A' leads back to itself.")]
    [InlineData("A = &B\nB = &A", "Circular reference: '&B' leads back to itself.")]
    [InlineData("A : &A { }\nB = &A/X", "Circular inheritance: '&A' inherits from itself.")]
    public void UnresolvedReference_IsAnError_AndStaysRegistered(string text, string message)
    {
        OTFile file = ReadMain(out Context ctx, text);

        // The cycle of A and B is reported under '&B'. In every row the reference stays in
        // UnresolvedReferences, and nothing is found at A/X.
        Assert.Contains(message, Assert.Single(ctx.Diagnostics).Value.Select(d => d.Message));
        Assert.NotEmpty(file.UnresolvedReferences);
        Assert.Null(file.FindAtPath(ref ctx, "A/X"));
    }

    // The second row puts the target after a group without a terminator on its line.
    [Theory]
    [InlineData("Thing = 1", 2)]
    [InlineData("Other { } Thing = 1", 12)]
    public async Task Server_FindsReferencesFromTwoFiles(string text, int character)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        await using var client = new LspClient();
        await client.Initialize(folder);
        // Writes each file to disk as well as opening it. It blocks on the notification because
        // the local function is synchronous.
        string Open(string name, string text)
        {
            string uri = new Uri(Path.Combine(folder, name)).AbsoluteUri;
            File.WriteAllText(Path.Combine(folder, name), text);
            client.Notify("textDocument/didOpen", new JsonObject
            {
                ["textDocument"] = new JsonObject { ["uri"] = uri, ["languageId"] = "rules", ["version"] = 1, ["text"] = text },
            }).Wait();
            return uri;
        }
        Open("y.rules", "A = &<x.rules>/Thing");
        Open("z.rules", "Z\n{\n\tB = &<x.rules>/Thing\n}");
        // x.rules is opened after both files that point into it, and its publication is awaited
        // before references are requested.
        string x = Open("x.rules", text);
        await client.WaitFor("textDocument/publishDiagnostics", p => ((string)p["uri"]!).EndsWith("x.rules"));

        // Character 2 falls inside Thing in "Thing = 1". In "Other { } Thing = 1", Thing starts at
        // character 10, so character 12 is inside it.
        JsonNode? result = await client.Request("textDocument/references", new JsonObject
        {
            ["textDocument"] = new JsonObject { ["uri"] = x },
            ["position"] = new JsonObject { ["line"] = 0, ["character"] = character },
            ["context"] = new JsonObject { ["includeDeclaration"] = false },
        });

        Assert.Equal(["y.rules:0", "z.rules:2"], result!.AsArray()
            .Select(l => Path.GetFileName((string)l!["uri"]!) + ":" + (int)l["range"]!["start"]!["line"]!).Order());
    }
}
