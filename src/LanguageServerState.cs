using OmniSharp.Extensions.LanguageServer.Protocol.Server;
using OmniSharp.Extensions.LanguageServer.Protocol.Window;

namespace ObjectText;

/// <summary>
/// What the server knows between requests: the game folder and the client to log to.
/// </summary>
public class LanguageServerState
{
    private readonly ILanguageServerFacade _server;

    public string CosmoteerRootFolder { get; }

    public LanguageServerState(ILanguageServerFacade server, string cosmoteerRootFolder)
    {
        _server = server;
        CosmoteerRootFolder = cosmoteerRootFolder;
    }

    public void LogInfo(string message) => _server.Window.LogInfo(message);
    public void LogWarning(string message) => _server.Window.LogWarning(message);
    public void LogError(string message) => _server.Window.LogError(message);
}

/// <summary>
/// The one state of the running server, set when the client initializes it.
/// </summary>
public static class LanguageServerStateProvider
{
    public static LanguageServerState Instance { get; set; } = null!;
}
