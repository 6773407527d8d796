/*
 * Lets tests speak LSP to a server running in the same process. The constructor starts the server
 * on two pipes and starts ReadLoop on the reply pipe. Request gives each call a new id and parks a
 * completion source in _pending until ReadLoop sees the reply with that id. Notifications go into
 * a list that WaitFor polls and Clear empties, and server requests get a null result. Disposal
 * completes both pipe writers, which ends ReadLoop.
 */
using System.IO.Pipelines;
using System.Text;
using System.Text.Json.Nodes;
using ObjectText;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CosmoteerLanguageServer.Tests;

/// <summary>
/// Runs the server in process, as Program.Main does, over a pair of pipes, and speaks LSP to it as
/// an editor would: requests with Content-Length headers, answers and notifications read back.
/// </summary>
internal sealed class LspClient : IAsyncDisposable
{
    private readonly Pipe _toServer = new();
    private readonly Pipe _toClient = new();
    private readonly Stream _out;
    private readonly Task _reader;
    private readonly Task _server;
    /// <summary>
    /// Requests still awaiting a reply, keyed by id. Request adds entries and ReadLoop removes them
    /// on another thread, so every access locks the dictionary.
    /// </summary>
    private readonly Dictionary<int, TaskCompletionSource<JsonNode?>> _pending = [];
    private readonly List<JsonNode> _notifications = [];
    /// <summary>
    /// The last id handed out, so the first request gets 1. The value only grows, so ids never
    /// repeat within one client.
    /// </summary>
    private int _nextId;

    public LspClient()
    {
        _out = _toServer.Writer.AsStream();
        _server = Program.StartServer(_toServer.Reader.AsStream(), _toClient.Writer.AsStream());
        _reader = Task.Run(() => ReadLoop(_toClient.Reader.AsStream()));
    }

    public async Task<JsonNode?> Initialize(string cosmoteerPath)
    {
        JsonNode? result = await Request("initialize", new JsonObject
        {
            ["processId"] = null,
            ["rootUri"] = null,
            ["capabilities"] = new JsonObject(),
            ["initializationOptions"] = new JsonObject { ["cosmoteerPath"] = cosmoteerPath },
        });
        await Notify("initialized", new JsonObject());
        // Waits up to 30 seconds for the task StartServer returned, so Initialize returns only
        // after that task has finished. If it has not finished in time, WaitAsync throws
        // TimeoutException.
        await _server.WaitAsync(TimeSpan.FromSeconds(30));
        return result;
    }

    public async Task<JsonNode?> Request(string method, JsonNode @params)
    {
        // Continuations run asynchronously, so a test resumed by a reply does not run on the
        // ReadLoop thread and hold it up.
        var tcs = new TaskCompletionSource<JsonNode?>(TaskCreationOptions.RunContinuationsAsynchronously);
        int id;
        lock (_pending)
        {
            id = ++_nextId;
            _pending[id] = tcs;
        }
        await Send(new JsonObject { ["jsonrpc"] = "2.0", ["id"] = id, ["method"] = method, ["params"] = @params });
        // The source is registered before the request is sent, so even an immediate reply finds
        // it. If no reply comes within 30 seconds, TimeoutException is thrown and the entry stays
        // in _pending.
        return await tcs.Task.WaitAsync(TimeSpan.FromSeconds(30));
    }

    public Task Notify(string method, JsonNode @params)
        => Send(new JsonObject { ["jsonrpc"] = "2.0", ["method"] = method, ["params"] = @params });

    /// <summary>
    /// Waits for the first notification of the method, received since the last Clear, that fits.
    /// </summary>
    public async Task<JsonNode> WaitFor(string method, Func<JsonNode, bool>? fits = null)
    {
        // Polls every 20 ms until a 30-second deadline. Matches are not removed from the list, so
        // a later call can return the same notification again.
        DateTime end = DateTime.UtcNow.AddSeconds(30);
        while (DateTime.UtcNow < end)
        {
            lock (_notifications)
            {
                JsonNode? found = _notifications.FirstOrDefault(n => (string?)n["method"] == method && (fits?.Invoke(n["params"]!) ?? true));
                if (found is not null)
                    return found["params"]!;
            }
            await Task.Delay(20);
        }
        throw new TimeoutException("No '" + method + "' notification came.");
    }

    public void Clear()
    {
        lock (_notifications)
            _notifications.Clear();
    }

    private async Task Send(JsonNode message)
    {
        byte[] body = Encoding.UTF8.GetBytes(message.ToJsonString());
        // Content-Length counts UTF-8 bytes, not characters. For example, one 'é' in the body adds
        // one char but two bytes.
        byte[] header = Encoding.ASCII.GetBytes($"Content-Length: {body.Length}\r\n\r\n");
        await _out.WriteAsync(header);
        await _out.WriteAsync(body);
        await _out.FlushAsync();
    }

    private async Task ReadLoop(Stream input)
    {
        while (true)
        {
            int length = 0;
            string? line;
            // Reads header lines until the blank line that ends them, or until null at the end of
            // the stream. Headers other than Content-Length are ignored.
            while (!string.IsNullOrEmpty(line = await ReadLine(input)))
            {
                if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                    length = int.Parse(line["Content-Length:".Length..].Trim());
            }
            if (line is null)
                return;
            byte[] body = new byte[length];
            await input.ReadExactlyAsync(body);
            JsonNode message = JsonNode.Parse(body)!;
            // A message with both a method and an id is a request from the server. A method alone
            // marks a notification, and no method marks a reply to one of ours.
            if (message["method"] is not null && message["id"] is not null)
            {
                // A request from the server (such as a registration): answered with null.
                await Send(new JsonObject { ["jsonrpc"] = "2.0", ["id"] = message["id"]!.DeepClone(), ["result"] = null });
            }
            else if (message["method"] is not null)
            {
                lock (_notifications)
                    _notifications.Add(message);
            }
            else
            {
                TaskCompletionSource<JsonNode?>? tcs;
                lock (_pending)
                    _pending.Remove((int)message["id"]!, out tcs);
                if (message["error"] is { } error)
                    tcs?.TrySetException(new InvalidOperationException(error.ToJsonString()));
                else
                    tcs?.TrySetResult(message["result"]);
            }
        }
    }

    private static async Task<string?> ReadLine(Stream input)
    {
        var sb = new StringBuilder();
        // Reads one byte at a time, so parsing the header never consumes bytes of the body that
        // follows. Each byte becomes a char, which suits ASCII headers.
        byte[] one = new byte[1];
        while (true)
        {
            if (await input.ReadAsync(one) == 0)
                return null;
            if (one[0] == '\n')
                return sb.ToString().TrimEnd('\r');
            sb.Append((char)one[0]);
        }
    }

    public async ValueTask DisposeAsync()
    {
        // Completing the writers ends both streams. Reads on the reply stream then return 0, so
        // ReadLine gives null and ReadLoop returns.
        await _toServer.Writer.CompleteAsync();
        await _toClient.Writer.CompleteAsync();
    }
}
