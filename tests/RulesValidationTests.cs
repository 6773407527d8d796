/*
 * Checks rule validation in two ways. First, the server runs on a temporary game folder whose
 * cosmoteer.rules lists shaders kept in other files. Second, a theory parses one node V per row,
 * runs the chosen validator on it and compares the diagnostics. Errors are expected on the file
 * that holds the bad node. The syntax error of a file the client never opened is published as
 * well.
 */
using System.Text.Json.Nodes;
using ObjectText;
using ObjectText.Analyzer;
using ObjectText.Analyzer.Cosmoteer.Bullets;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Brushes;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Build.Stats;
using ObjectText.Analyzer.Cosmoteer.Generators.Names;
using ObjectText.Analyzer.Cosmoteer.Generators.Simulation;
using ObjectText.Analyzer.Cosmoteer.Generators.Textures;
using ObjectText.Analyzer.Cosmoteer.Modes.Career.Missions.Objectives;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Parts;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace CosmoteerLanguageServer.Tests;

public class RulesValidationTests
{
    [Fact]
    public async Task Server_PublishesErrorsOnTheReferencedFile_AndClearsThemWhenMended()
    {
        string game = Directory.CreateTempSubdirectory().FullName, data = Path.Combine(game, "Data");
        Directory.CreateDirectory(data);
        // post.rules has a Shader missing NameKey and holding a scalar Material. bad.rules has a
        // stray '}' after its Shader.
        File.WriteAllText(Path.Combine(data, "cosmoteer.rules"), "PostShaders [ &<post.rules>/Shader, &<bad.rules>/Shader ]");
        File.WriteAllText(Path.Combine(data, "bad.rules"), "Shader { NameKey = b }\n}");
        string post = Path.Combine(data, "post.rules"), uri = new Uri(post).AbsoluteUri;
        File.WriteAllText(post, "Shader\n{\n\tMaterial = 5\n}");
        await using var client = new LspClient();
        // The game folder is the path given to Initialize, and its Data folder holds all three
        // files.
        await client.Initialize(game);
        // Builds the textDocument object. In didChange it goes without text, and the content
        // change carries the new text instead.
        JsonNode Doc(int version, string? text = null) => new JsonObject { ["uri"] = uri, ["languageId"] = "rules", ["version"] = version, ["text"] = text };

        await client.Notify("textDocument/didOpen", new JsonObject { ["textDocument"] = Doc(1, File.ReadAllText(post)) });
        // Errors land on post.rules, the file that defines the Shader, although it is reached
        // through cosmoteer.rules.
        JsonArray errors = (await client.WaitFor("textDocument/publishDiagnostics", p => (string)p["uri"]! == uri))["diagnostics"]!.AsArray();

        // Each diagnostic becomes its start and end as line:character plus the first line of its
        // message, sorted. Here 0:0-0:6 spans the name Shader.
        Assert.Equal(["0:0-0:6 'Shader' is missing required node 'NameKey'", "2:1-2:9 Unable to deserialize a Material from Non-GroupNode 'GroupedFieldNode'."],
            errors.Select(d => $"{d!["range"]!["start"]!["line"]}:{d["range"]!["start"]!["character"]}-{d["range"]!["end"]!["line"]}:{d["range"]!["end"]!["character"]} {((string)d["message"]!).Split('\n')[0]}").Order());

        // bad.rules was never opened, yet its syntax error is published.
        JsonNode syntax = await client.WaitFor("textDocument/publishDiagnostics", p => ((string)p["uri"]!).EndsWith("bad.rules"));
        Assert.Equal("Unexpected '}'.", (string)Assert.Single(syntax["diagnostics"]!.AsArray())!["message"]!);
        client.Clear();
        // The new text adds NameKey and drops Material, so both errors must go, which the empty
        // diagnostics array on post.rules confirms.
        await client.Notify("textDocument/didChange", new JsonObject
        {
            ["textDocument"] = Doc(2),
            ["contentChanges"] = new JsonArray(new JsonObject { ["text"] = "Shader\n{\n\tNameKey = a\n}" }),
        });
        Assert.Empty((await client.WaitFor("textDocument/publishDiagnostics", p => (string)p["uri"]! == uri))["diagnostics"]!.AsArray());
    }

    // Each row is one branch: the error (line:character of the offending node, message), or null for none.
    [Theory]
    [InlineData("Type", "V { Type = NameList }", "0:0 'V' is missing required node 'Names'")]
    [InlineData("Type", "V { Type = Nope }", "0:0 Unknown NameGenerator type 'Nope'.")]
    [InlineData("ID", "V = no_such_resource", null)]
    [InlineData("Enum", "V = Wrong", "0:0 'Wrong' is not a known value for V. Expected one of: Normal, Targeting, Valid.")]
    [InlineData("Array", "V [ 1,\n  [2], 3 ]", "1:2 Unable to deserialize an Int from Non-FieldNode 'ListedListNode'.")]
    [InlineData("Dictionary", "V\n{\n  a = 1\n  b { }\n}", "3:2 Unable to deserialize an Int from Non-FieldNode 'GroupedGroupNode'.")]
    [InlineData("Buckets", "V { LowerBuckets [ a, b, a ] }", "0:25 Effect bucket a is already defined.")]
    [InlineData("Widget", "V { Type = InlineContainer; StatWidgets [ { Type = Nope } ] }", "0:42 Unknown IShipStatWidget type 'Nope'.")]
    [InlineData("Modifiable", "V { BaseValue = 1; BuffType = b; BuffMode = Wrong }", "0:33 'Wrong' is not a known value for BuffMode. Expected one of: Replace, Add, Subtract, Multiply, Divide, Lerp, ReverseLerp.")]
    [InlineData("Modifier", "V { Type = NamedValueRemap; ModificationMode = Add; RemapFrom = [0, 1]; RemapTo = [0, 1] }", "0:0 'V' is missing required node 'ValueID'")]
    [InlineData("Objective", "V { Type = AnyOrder; SubObjectives [ { Type = Sequential; SubObjectives [ { Type = Nope } ] } ] }", "0:74 Unknown ObjectiveSpawner type 'Nope'.")]
    [InlineData("Texture", "V { Type = LayerGroup; SubLayers [ { Type = Swirlz } ] }", "0:35 Unknown TextureLayer type 'Swirlz'.")]
    [InlineData("HashSet", "V = [Foo, foo]", "0:10 Duplicate entry 'foo' in list.")]
    [InlineData("RandomEffect", "V { Type = Random; RandomOptions [ { MediaEffects [ { Type = ScreenShake } ] } ] }", null)]
    [InlineData("Modifiable", "V { BaseValue = 1; Modifiers [ { Type = ScaledEffectScale; ModificationMode = Add; Scale = 1; Exponent = x } ] }", "0:94 Syntax error evaluating expression: Unknown constant 'x'.")]
    [InlineData("Bullet", "Base { ID = a.b; Range = 1; Speed = [1, 2]; Components { Death { Type = DeathByTargetProximity; Proximity = &../../P } }; P = x }\nV : &Base { P = 5 }", null)]
    [InlineData("ShipSpawner", "Base { Search [ 1, 2 ]; AI { Type = foo; PatrolOriginTag = &../Search } }\nV : &Base { Type = Ships; Ship = x; Search = some_tag }", null)]
    [InlineData("Part", "BaseTC { Type = ToggledComponents; Toggle = x; C { A { Type = Nope } }; Components = &C }\nV : &BaseTC { C { A { Type = StaticToggle; ToggleOn = true } } }", null)]
    [InlineData("Part", "V { Type = ArcShield; Radius = 1; Arc = 1; DrainResourcesFrom; }", null)]
    [InlineData("TileBrush", "V { Type = Nope }", "0:0 Unknown TileBrush type 'Nope'.")]
    public void Validator_ReportsTheBadNode(string kind, string text, string? expected)
    {
        Validatable validatable = kind switch
        {
            "Type" => NameGenerator.Instance,
            "ID" => ID<ResourceRules>.Instance,
            "Enum" => GameEnums.ArcType,
            "Array" => BasicType.Array(BasicType.Int),
            "Buckets" => MediaEffectBucketsRules.Instance,
            "Widget" => IShipStatWidgetRules.Instance,
            "Modifiable" => ModifiableFloat.Instance,
            "Modifier" => ValueModifier.Instance,
            "Objective" => ObjectiveSpawner.Instance,
            "Texture" => TextureLayer.Instance,
            "HashSet" => BasicType.HashSet(BasicType.String),
            "RandomEffect" => MediaEffectRules.Instance,
            "Bullet" => BulletRules.Instance,
            "ShipSpawner" => ShipSpawner.Instance,
            "Part" => PartComponentRules.Instance,
            "TileBrush" => TileBrush.Instance,
            _ => BasicType.Dictionary(BasicType.String, BasicType.Int),
        };
        string folder = Directory.CreateTempSubdirectory().FullName;
        // Set fresh for each row before parsing, so no row sees state left by another.
        LanguageServerStateProvider.Instance = new LanguageServerState(null!, folder);
        Context ctx = new(0);
        OTFile file = new(ref ctx, new AbsolutePath(folder, "test.rules"), text, null);
        // TryGetNode must find V. The node it yields, with its context, is what the validator
        // receives.
        Assert.True(file.TryGetNode(ref ctx, "V", null, out ParentNode.ChildWithContext<INode> node));

        // Rows expecting null pass only with no diagnostics at all. In the Bullet row, for
        // example, V overrides the base's P = x with 5, so the Proximity reference must be judged
        // on V's value. In the ID row, an unknown resource name draws no error.
        validatable.ValidateNode(node, ref ctx);

        Assert.Equal(expected is null ? [] : [expected], ctx.Diagnostics.Values.SelectMany(d => d).Select(d => $"{d.Range.Start.Line}:{d.Range.Start.Character} {d.Message}"));
    }
}
