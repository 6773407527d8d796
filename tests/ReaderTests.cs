/*
 * Checks the rules reader: how text is parsed into a node tree and written back, where each syntax
 * error is reported, and end-of-file errors for each file read with one Context. Through LspClient
 * it also checks that the server publishes a syntax error and later clears it. Read points the
 * shared server state at a new temporary folder and parses the text as test.rules with a fresh
 * Context, which it hands back.
 */
using System.Text.Json.Nodes;
using ObjectText;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace CosmoteerLanguageServer.Tests;

public class ReaderTests
{
    private static OTFile Read(string text, out Context ctx)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The static instance is replaced on every call. The assembly disables test
        // parallelization, so tests do not swap it under each other.
        LanguageServerStateProvider.Instance = new LanguageServerState(null!, folder);
        ctx = new Context(0);
        return new OTFile(ref ctx, new AbsolutePath(folder, "test.rules"), text, null);
    }

    [Fact]
    public void File_ReadsIntoTheTree_AndGetTextWritesItBack()
    {
        const string text = """
            // A comment
            Base { Size = 4 }
            Ship : &Base
            {
                Name = "Big ship" /* block */
                Double = (&Size) * 2 + ceil(17/2)
                Alias = &Name
                Parts [ 1, { X = 2 }, [ 3 ] ]
            }
            """;
        OTFile file = Read(text, out Context ctx);

        Assert.Empty(ctx.Diagnostics);
        // Index 1 is Ship, since its inheritance list targets Base, so the leading comment is not
        // counted as a child.
        var ship = Assert.IsType<GroupedGroupNode>(file.LocalChildren[1]);
        Assert.Equal(1, ship.InheritanceList.LocalChildren.Count);
        Assert.Equal("Base", ship.InheritanceList.LocalChildren[0].Target);
        // Size comes from Base and is not among Ship's local children. The FindAtPath check below
        // still finds it through inheritance.
        Assert.Equal(["Name", "Double", "Alias", "Parts"], ship.LocalChildren.Select(c => ((IGroupedNode)c).Name));
        Assert.Equal("Big ship", Assert.IsType<GroupedFieldNode>(ship.LocalChildren[0]).Value);
        var math = Assert.IsType<GroupedFieldNode>(ship.LocalChildren[1]);
        // Value keeps the expression text as written, while MathReferences holds only the &Size
        // inside it.
        Assert.Equal("(&Size) * 2 + ceil(17/2)", math.Value);
        Assert.Equal("Size", Assert.Single(math.MathReferences).Target);
        Assert.Equal("Name", Assert.IsType<GroupedReferenceNode>(ship.LocalChildren[2]).Target);
        var parts = Assert.IsType<GroupedListNode>(ship.LocalChildren[3]);
        Assert.Collection(parts.LocalChildren,
            c => Assert.Equal("1", Assert.IsType<ListedFieldNode>(c).Value),
            c => Assert.IsType<ListedGroupNode>(c),
            c => Assert.IsType<ListedListNode>(c));
        Assert.IsType<GroupedFieldNode>(ship.FindAtPath(ref ctx, "Size"));

        string written = file.GetText();
        // The written output indents with a tab and ends lines with Environment.NewLine. The last
        // assert requires that reading and writing that output again changes nothing.
        Assert.Contains("\tDouble = (&Size) * 2 + ceil(17/2)" + Environment.NewLine, written);
        Assert.Contains("\tAlias = &Name" + Environment.NewLine, written);
        Assert.Equal(written, Read(written, out _).GetText());
    }

    /// <summary>
    /// Positions are zero-based. The unclosed quote after "A = " is at character 4, and the
    /// unexpected B in "A B = 1" is at character 2.
    /// </summary>
    [Theory]
    [InlineData("A = 1\n}\nB = 2\n", 1, 0, "Unexpected '}'.")]
    [InlineData("A\n{\n\tB = 1\n", 3, 0, "Unexpected end of file, expected '}'.")]
    [InlineData("A = [1, 2\n", 1, 0, "Unexpected end of file, expected ']'.")]
    [InlineData("A = \"open\nB = 1", 0, 4, "Unexpected unclosed string in a value.")]
    [InlineData("A B = 1", 0, 2, "Unexpected 'B' after 'A', expected '=', ':', '{', '[' or ';'.")]
    [InlineData("A = &\n", 0, 5, "Unexpected end of line, expected a path.")]
    public void SyntaxError_GivesOneDiagnosticAtItsPosition(string text, int line, int character, string message)
    {
        Read(text, out Context ctx);

        // One file and one diagnostic: the first error must not bring further errors from the rest
        // of the text.
        var diagnostic = Assert.Single(Assert.Single(ctx.Diagnostics).Value);
        Assert.Equal((line, character), (diagnostic.Range.Start.Line, diagnostic.Range.Start.Character));
        Assert.Equal(message, diagnostic.Message);
    }

    [Fact]
    public void EndOfFile_IsReportedOnEachFileReadWithOneContext()
    {
        OTFile a = Read("A\n{\n", out Context ctx);
        // The second file shares ctx and sits in the first file's folder.
        new OTFile(ref ctx, new AbsolutePath(Path.GetDirectoryName(a.FilePath)!, "b.rules"), "B\n{\n", null);

        // Counts two files whose only diagnostic is the end-of-file error, so each read reports
        // its own unclosed group.
        Assert.Equal(2, ctx.Diagnostics.Values.Count(d => d.Single().Message == "Unexpected end of file, expected '}'."));
    }

    [Fact]
    public async Task Server_PublishesTheSyntaxError_AndClearsItWhenFixed()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        string uri = new Uri(Path.Combine(folder, "a.rules")).AbsoluteUri;
        await using var client = new LspClient();
        await client.Initialize(folder);

        await client.Notify("textDocument/didOpen", new JsonObject
        {
            ["textDocument"] = new JsonObject { ["uri"] = uri, ["languageId"] = "rules", ["version"] = 1, ["text"] = "A = 1\nB = 2 }\n" },
        });
        JsonNode published = await client.WaitFor("textDocument/publishDiagnostics");
        var diagnostic = Assert.Single(published["diagnostics"]!.AsArray())!;
        Assert.Equal(1, (int)diagnostic["range"]!["start"]!["line"]!);
        Assert.Equal(6, (int)diagnostic["range"]!["start"]!["character"]!);

        // Cleared so the next WaitFor cannot return the first publication. An empty diagnostics
        // array then shows the error was cleared.
        client.Clear();
        await client.Notify("textDocument/didChange", new JsonObject
        {
            ["textDocument"] = new JsonObject { ["uri"] = uri, ["version"] = 2 },
            ["contentChanges"] = new JsonArray(new JsonObject { ["text"] = "A = 1\nB = 2\n" }),
        });
        published = await client.WaitFor("textDocument/publishDiagnostics");
        Assert.Empty(published["diagnostics"]!.AsArray());
    }
}
