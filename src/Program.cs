using Newtonsoft.Json.Linq;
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
                string root = (request.InitializationOptions as JToken)?["cosmoteerPath"]?.ToString()
                    ?? throw new ArgumentException("The initialization option 'cosmoteerPath' (the game folder that holds Data/) is missing.");
                LanguageServerStateProvider.Instance = new LanguageServerState(server, Path.GetFullPath(root));
                return Task.CompletedTask;
            }));
}
