using ObjectText.Analyzer;
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Mods;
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
    /// <summary>Files the last analysis published diagnostics for, so that they can be cleared.</summary>
    private HashSet<AbsolutePath> _published = [];
    /// <summary>The diagnostics of the analysis under way, if any.</summary>
    private Dictionary<AbsolutePath, List<Diagnostic>>? _diagnostics;
    /// <summary>Files that the mods' actions modified or referenced in the current analysis.</summary>
    private readonly HashSet<AbsolutePath> _modFiles = [];

    public string CosmoteerRootFolder { get; }

    /// <summary>The game's Data/cosmoteer.rules, with the open mods' actions applied.</summary>
    public OTFile? CosmoteerRules { get; private set; }

    private AbsolutePath CosmoteerRulesPath => new(CosmoteerRootFolder, "Data", "cosmoteer.rules");

    public LanguageServerState(ILanguageServerFacade server, string cosmoteerRootFolder)
    {
        _server = server;
        CosmoteerRootFolder = cosmoteerRootFolder;
    }

    /// <summary>Reads the game's rules; their errors come with the first analysis.</summary>
    internal void ReadCosmoteerRules()
    {
        var ctx = new Context(0);
        if (File.Exists(CosmoteerRulesPath))
            CosmoteerRules = ReadFile(ref ctx, CosmoteerRulesPath);
    }

    public void AddModifiedFile(AbsolutePath path, GroupNode action) => _modFiles.Add(path);
    public void AddModReferencedFiles(AbsolutePath path) => _modFiles.Add(path);

    /// <summary>The file read at path; a file not read yet is read now.</summary>
    public bool TryGetFile(AbsolutePath path, [NotNullWhen(true)] out OTFile? file)
    {
        if (OTFile.TryGetReading(path, out file) || _files.TryGetValue(path, out file))
            return true;
        if (!_openTexts.ContainsKey(path) && !File.Exists(path))
            return false;
        // During an analysis the file's own errors go with the others of that analysis.
        var ctx = new Context(0) { Diagnostics = _diagnostics ?? [] };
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

    /// <summary>
    /// Reads every open file and the game's rules anew with a fresh Context, so that no change
    /// of an earlier run's mod actions is left; applies the actions of each open mod.rules;
    /// validates the game's rules; then publishes the diagnostics of every file that has some,
    /// and an empty list for each open, mod-touched or earlier published file that has none.
    /// </summary>
    public void ReadAndPublish(AbsolutePath path)
    {
        var ctx = new Context(0);
        _diagnostics = ctx.Diagnostics;
        _files.Clear();
        _modFiles.Clear();
        foreach (AbsolutePath open in _openTexts.Keys.Append(path).Distinct().Where(p => _openTexts.ContainsKey(p) || File.Exists(p)).ToArray())
            ReadFile(ref ctx, open);
        CosmoteerRules = null;
        if (_files.TryGetValue(CosmoteerRulesPath, out OTFile? rules) || File.Exists(CosmoteerRulesPath))
            CosmoteerRules = rules ?? ReadFile(ref ctx, CosmoteerRulesPath);

        foreach (OTFile mod in _openTexts.Keys.Where(p => p.Filename == "mod.rules").Select(p => _files[p]).ToArray())
        {
            ModInfo.Instance.ValidateNode(new(mod, null), ref ctx);
            if (mod.TryGetNode(ref ctx, "Actions", out IGroupedNode? actions) && actions is ListNode actionList)
                foreach (INode action in actionList.GetChildren(ref ctx))
                    if (action is GroupNode actionGroup)
                        ModAction.ApplyPreLoadMods(ref ctx, actionGroup);
        }

        if (CosmoteerRules is not null)
            Rules.Instance.ValidateNode(new(CosmoteerRules, null), ref ctx);

        HashSet<AbsolutePath> published = [.. ctx.Diagnostics.Keys, .. _openTexts.Keys, .. _modFiles, path];
        foreach (AbsolutePath file in published.Union(_published))
            _server.TextDocument.PublishDiagnostics(new PublishDiagnosticsParams
            {
                Uri = DocumentUri.FromFileSystemPath(file),
                Diagnostics = ctx.Diagnostics.TryGetValue(file, out List<Diagnostic>? diagnostics) ? diagnostics : []
            });
        _published = published;
        _diagnostics = null;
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
