/*
 * Runs the server on a temporary game folder whose Data/cosmoteer.rules text comes from each test.
 * It then opens or edits a mod.rules kept in another folder and checks the diagnostics and
 * references the server sends back. Start builds both folders and the client. Publish writes the
 * mod text and returns the lines of one publishDiagnostics per file. Each test disposes the client
 * with await using.
 */
using System.Text.Json.Nodes;

namespace CosmoteerLanguageServer.Tests;

public class ModTests
{
    /// <summary>
    /// Names the Data/cosmoteer.rules that Start writes. It is interpolated into action strings as
    /// their target path.
    /// </summary>
    private const string Rules = "<./Data/cosmoteer.rules>";

    /// <summary>
    /// A server on a game folder whose Data/cosmoteer.rules holds rules, and the uri of a mod.rules in
    /// a folder of its own (not yet opened).
    /// </summary>
    private static async Task<(LspClient Client, string ModUri, string RulesUri)> Start(string rules)
    {
        string game = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(game, "Data"));
        File.WriteAllText(Path.Combine(game, "Data", "cosmoteer.rules"), rules);
        var client = new LspClient();
        await client.Initialize(game);
        // The mod file sits in its own temporary folder, outside the game tree, and is never
        // written to disk. Its text reaches the server only through didOpen or didChange.
        return (client, new Uri(Path.Combine(Directory.CreateTempSubdirectory().FullName, "mod.rules")).AbsoluteUri,
            new Uri(Path.Combine(game, "Data", "cosmoteer.rules")).AbsoluteUri);
    }

    /// <summary>
    /// Opens (version 1) or changes the mod.rules to one with the action, if any (line 4); returns the
    /// published "line: message" of mod.rules and of the game's cosmoteer.rules.
    /// </summary>
    private static async Task<Dictionary<string, string[]>> Publish(LspClient client, string modUri, int version, string action = "", string id = "me.mod")
    {
        string text = $"ID = {id}\nName = M\nActions\n[\n\t{(action == "" ? "" : "{ " + action + " }")}\n]\n";
        // Cleared first so that WaitFor cannot match a notification left over from an earlier open
        // or change.
        client.Clear();
        JsonObject doc = new() { ["uri"] = modUri, ["version"] = version };
        // Version 1 opens the file with its language and text. Later versions send the whole new
        // text as one content change.
        if (version == 1)
        {
            doc["languageId"] = "rules";
            doc["text"] = text;
            await client.Notify("textDocument/didOpen", new JsonObject { ["textDocument"] = doc });
        }
        else
            await client.Notify("textDocument/didChange", new JsonObject { ["textDocument"] = doc, ["contentChanges"] = new JsonArray(new JsonObject { ["text"] = text }) });
        var published = new Dictionary<string, string[]>();
        foreach (string name in new[] { "mod.rules", "cosmoteer.rules" })
        {
            // WaitFor scans everything received since Clear, so waiting for mod.rules before
            // cosmoteer.rules works in whatever order the two arrive.
            JsonNode p = await client.WaitFor("textDocument/publishDiagnostics", p => ((string)p["uri"]!).EndsWith("/" + name));
            published[name] = [.. p["diagnostics"]!.AsArray().Select(d => (int)d!["range"]!["start"]!["line"]! + ": " + (string)d["message"]!)];
        }
        return published;
    }

    /// <summary>
    /// Each row gives the game rules, one action, the file to check, a message fragment, and
    /// whether the action makes that message appear (true) or go away (false). For example,
    /// "Resources []" lacks DecalLayers, so cosmoteer.rules reports it missing until the Add action
    /// supplies DecalLayers = 4.
    /// </summary>
    [Theory]
    [InlineData("Resources []", $"Action = Add; AddTo = \"{Rules}/Resources\"; ToAdd = 5", "mod.rules", $"as 'Resource' in {Rules}/Resources/0", true)]
    [InlineData("Resources []", $"Action = Add; AddTo = \"{Rules}\"; Name = DecalLayers; ToAdd = 4", "cosmoteer.rules", "missing required node 'DecalLayers'", false)]
    [InlineData("DecalLayers = x", $"Action = Overrides; OverrideIn = \"{Rules}\"; Overrides {{ DecalLayers = 4 }}", "cosmoteer.rules", "Unknown constant 'x'", false)]
    [InlineData("DecalLayers = 4", $"Action = Replace; Replace = \"{Rules}/DecalLayers\"; With = x", "mod.rules", $"as 'Int' in {Rules}/DecalLayers", true)]
    [InlineData("Resources []", $"Action = AddBase; AddBaseTo = \"{Rules}/Resources\"; BaseToAdd [ 5 ]", "mod.rules", "Unable to deserialize a Resource", true)]
    [InlineData("Resources [ 5 ]", $"Action = Remove; Remove = \"{Rules}/Resources/0\"", "cosmoteer.rules", "Unable to deserialize a Resource", false)]
    [InlineData("Resources [ 5, 6 ]", $"Action = RemoveMany; RemoveMany [ \"{Rules}/Resources/1\", \"{Rules}/Resources/0\" ]", "cosmoteer.rules", "Unable to deserialize a Resource", false)]
    public async Task Action_ChangesTheRulesThatAreValidated(string rules, string action, string file, string message, bool appears)
    {
        var (client, modUri, _) = await Start(rules);
        await using var _ = client;

        var before = await Publish(client, modUri, 1);
        var after = await Publish(client, modUri, 2, action);

        // Together the two asserts require the message to flip: absent before and present after,
        // or the reverse.
        Assert.Equal(!appears, before[file].Any(m => m.Contains(message)));
        Assert.Equal(appears, after[file].Any(m => m.Contains(message)));
    }

    [Theory]
    [InlineData("Action = Bogus", "me.mod", "4: Unknown Action type 'Bogus'.")]
    [InlineData($"Action = Add; AddTo = \"{Rules}/Nope\"; ToAdd = 1", "me.mod", $"4: Path '{Rules}/Nope' can not be resolved: 'Nope' not found.")]
    [InlineData($"Action = Add; AddTo = \"{Rules}/Resources\"", "me.mod", "4: Action 'Add' is missing required node 'ToAdd'.")]
    [InlineData("", "nodot", "0: Mod ID 'nodot' must be in the form of 'author_name.mod_name'.")]
    public async Task ModError_IsPublishedOnTheModFile(string action, string id, string message)
    {
        var (client, modUri, _) = await Start("Resources []");
        await using var _ = client;

        var published = await Publish(client, modUri, 1, action, id);

        Assert.Equal(message, Assert.Single(published["mod.rules"]));
    }

    [Theory]
    [InlineData("Action = Overrides; OverrideIn = \"" + Rules + "/G\"; Overrides { X = 2 }")]
    [InlineData("Action = AddBase; AddBaseTo = \"" + Rules + "/G\"; BaseToAdd { Y = 1 }")]
    public async Task References_OnATargetedGameNode_ListTheActionsPath(string action)
    {
        var (client, modUri, rulesUri) = await Start("Base { }\nG : &Base { X = 1 }");
        await using var _ = client;
        await Publish(client, modUri, 1, action);

        JsonNode? result = await client.Request("textDocument/references", new JsonObject
        {
            ["textDocument"] = new JsonObject { ["uri"] = rulesUri },
            ["position"] = new JsonObject { ["line"] = 1, ["character"] = 0 },
            ["context"] = new JsonObject { ["includeDeclaration"] = false },
        });

        var location = Assert.Single(result!.AsArray())!;
        Assert.Equal(modUri, (string)location["uri"]!);
        Assert.Equal(4, (int)location["range"]!["start"]!["line"]!);
    }

    [Fact]
    public async Task References_OnAReplacedGameNode_ListTheReplaceField()
    {
        var (client, modUri, rulesUri) = await Start("Base { }\nG : &Base { X = 1 }");
        await using var _ = client;
        await Publish(client, modUri, 1, $"Action = Replace; Replace = \"{Rules}/G\"; With {{ X = 2 }}");

        JsonNode? result = await client.Request("textDocument/references", new JsonObject
        {
            ["textDocument"] = new JsonObject { ["uri"] = rulesUri },
            ["position"] = new JsonObject { ["line"] = 1, ["character"] = 0 },
            ["context"] = new JsonObject { ["includeDeclaration"] = false },
        });

        Assert.Contains(result!.AsArray(), l => (string)l!["uri"]! == modUri && (int)l["range"]!["start"]!["line"]! == 4);
    }

    [Fact]
    public async Task Close_OfAModThatRemovedANode_BringsTheNodesErrorBack()
    {
        var (client, modUri, _) = await Start("Resources [ 5 ]");
        await using var _ = client;
        // While the mod removes Resources/0, the entry 5 is gone and its deserialize error is not
        // reported.
        var open = await Publish(client, modUri, 1, $"Action = Remove; Remove = \"{Rules}/Resources/0\"");

        // Clearing before didClose means the cosmoteer.rules notification awaited next is one sent
        // after the close.
        client.Clear();
        await client.Notify("textDocument/didClose", new JsonObject { ["textDocument"] = new JsonObject { ["uri"] = modUri } });
        JsonNode closed = await client.WaitFor("textDocument/publishDiagnostics", p => ((string)p["uri"]!).EndsWith("/cosmoteer.rules"));

        Assert.DoesNotContain(open["cosmoteer.rules"], m => m.Contains("Unable to deserialize a Resource"));
        Assert.Contains(closed["diagnostics"]!.AsArray(), d => ((string)d!["message"]!).Contains("Unable to deserialize a Resource"));
    }
}
