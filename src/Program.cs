using Newtonsoft.Json.Linq;
using ObjectText.Misc;
using OmniSharp.Extensions.LanguageServer.Protocol;
using OmniSharp.Extensions.LanguageServer.Protocol.Document;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;
using OmniSharp.Extensions.LanguageServer.Protocol.Server.Capabilities;
using OmniSharp.Extensions.LanguageServer.Server;

namespace ObjectText;

/// <summary>
/// The program's start: a language server for the game's .rules files over standard input and
/// output. The client names the game folder (the one that holds Data/) in the initialization
/// option "cosmoteerPath".
/// </summary>
public static class Program
{
    public static async Task Main()
    {
        LanguageServer server = await StartServer(Console.OpenStandardInput(), Console.OpenStandardOutput());
        await server.WaitForExit;
    }

    /// <summary>
    /// Completes once the client has sent initialize and initialized.
    /// </summary>
    internal static Task<LanguageServer> StartServer(Stream input, Stream output)
        => LanguageServer.From(options => options
            .WithInput(input)
            .WithOutput(output)
            .OnInitialize((server, request, _) =>
            {
                string? root = (request.InitializationOptions as JToken)?["cosmoteerPath"]?.ToString();
                LanguageServerStateProvider.Instance = new LanguageServerState(server, Path.GetFullPath(root ?? "."));
                if (root is null)
                    LanguageServerStateProvider.Instance.LogError("The initialization option 'cosmoteerPath' (the game folder that holds Data/) is missing; the working folder stands for it.");
                LanguageServerStateProvider.Instance.ReadCosmoteerRules();
                return Task.CompletedTask;
            })
            // A client that registers no handlers dynamically learns from the answer that the texts
            // of .rules files come whole on open, change and close, and that references are answered.
            .OnInitialized((_, request, response, _) =>
            {
                if (request.Capabilities?.TextDocument?.Synchronization.Value?.DynamicRegistration != true)
                    response.Capabilities.TextDocumentSync = new(new TextDocumentSyncOptions { OpenClose = true, Change = TextDocumentSyncKind.Full });
                if (request.Capabilities?.TextDocument?.References.Value?.DynamicRegistration != true)
                    response.Capabilities.ReferencesProvider = true;
                return Task.CompletedTask;
            })
            // The handlers take the state when they run, since it exists only after initialize.
            .OnDidOpenTextDocument(p => Opened(p.TextDocument.Uri, p.TextDocument.Text), (_, _) => new() { DocumentSelector = Rules })
            .OnDidChangeTextDocument(p => Opened(p.TextDocument.Uri, p.ContentChanges.Last().Text),
                (_, _) => new() { DocumentSelector = Rules, SyncKind = TextDocumentSyncKind.Full })
            .OnDidCloseTextDocument(p => Opened(p.TextDocument.Uri, null), (_, _) => new() { DocumentSelector = Rules })
            .OnReferences((p, ct) => new ReferencesHandler(LanguageServerStateProvider.Instance).Handle(p, ct),
                (capability, client) => new ReferencesHandler(LanguageServerStateProvider.Instance).GetRegistrationOptions(capability, client)));

    private static readonly TextDocumentSelector Rules = TextDocumentSelector.ForPattern("**/*.rules");

    /// <summary>Takes the editor's text of a file (null on close: the file on disk) and analyses anew.</summary>
    private static void Opened(DocumentUri uri, string? text)
    {
        var path = new AbsolutePath(uri.GetFileSystemPath());
        LanguageServerStateProvider.Instance.SetOpenText(path, text);
        LanguageServerStateProvider.Instance.ReadAndPublish(path);
    }
}
