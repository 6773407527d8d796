using ObjectText.Misc;
using ObjectText.Nodes;
using OmniSharp.Extensions.LanguageServer.Protocol;
using OmniSharp.Extensions.LanguageServer.Protocol.Document;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;
using OmniSharp.Extensions.LanguageServer.Protocol.Server;
using OmniSharp.Extensions.LanguageServer.Protocol.Window;
using System.Diagnostics.CodeAnalysis;

namespace ObjectText;

/// <summary>
/// What the server knows between requests: the game folder, the client to log to, the texts of
/// the files open in the editor and every file read so far (each read once).
/// </summary>
public class LanguageServerState
{
    private readonly ILanguageServerFacade _server;
    private readonly Dictionary<AbsolutePath, OTFile> _files = [];
    private readonly Dictionary<AbsolutePath, string> _openTexts = [];

    public string CosmoteerRootFolder { get; }

    public LanguageServerState(ILanguageServerFacade server, string cosmoteerRootFolder)
    {
        _server = server;
        CosmoteerRootFolder = cosmoteerRootFolder;
    }

    /// <summary>The file read at path; a file not read yet is read now (its errors are dropped).</summary>
    public bool TryGetFile(AbsolutePath path, [NotNullWhen(true)] out OTFile? file)
    {
        if (OTFile.TryGetReading(path, out file) || _files.TryGetValue(path, out file))
            return true;
        if (!_openTexts.ContainsKey(path) && !File.Exists(path))
            return false;
        var ctx = new Context(0);
        file = new OTFile(ref ctx, path, null);
        _files[path] = file;
        return true;
    }

    internal bool TryGetOpenText(AbsolutePath path, [NotNullWhen(true)] out string? text) => _openTexts.TryGetValue(path, out text);

    /// <summary>Sets the editor's text of a file, or with null (closed) goes back to the file on disk.</summary>
    public void SetOpenText(AbsolutePath path, string? text)
    {
        if (text is not null)
            _openTexts[path] = text;
        else if (_openTexts.Remove(path))
            _files.Remove(path);
    }

    /// <summary>
    /// Reads the file anew and keeps it; references of other files into its earlier reading are
    /// resolved again.
    /// </summary>
    public OTFile ReadFile(ref Context ctx, AbsolutePath path)
    {
        _files.TryGetValue(path, out OTFile? old);
        OTFile file = new(ref ctx, path, null);
        _files[path] = file;
        var silent = new Context(0) { Silent = true };
        if (old is not null)
            foreach (OTFile other in _files.Values.ToArray())
                if (other != file)
                    other.ResolveReferences(ref silent, old);
        return file;
    }

    /// <summary>Reads the file with a fresh Context and publishes its diagnostics (an empty list clears old ones).</summary>
    public void ReadAndPublish(AbsolutePath path)
    {
        var ctx = new Context(0);
        ReadFile(ref ctx, path);
        ctx.Diagnostics.TryAdd(path, []);
        foreach ((AbsolutePath file, List<Diagnostic> diagnostics) in ctx.Diagnostics)
            _server.TextDocument.PublishDiagnostics(new PublishDiagnosticsParams { Uri = DocumentUri.FromFileSystemPath(file), Diagnostics = diagnostics });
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
