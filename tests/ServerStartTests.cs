/*
 * Starts the server through an LSP client and checks that initializing it with a new temporary
 * folder advertises its capabilities and stores that folder as the game root.
 */
using ObjectText;

namespace CosmoteerLanguageServer.Tests;

public class ServerStartTests
{
    [Fact]
    public async Task Initialize_TakesTheGameFolderFromCosmoteerPath()
    {
        string gameFolder = Directory.CreateTempSubdirectory().FullName;
        await using var client = new LspClient();

        var result = await client.Initialize(gameFolder);

        // A change kind of 1 means full-document sync in the LSP spec.
        Assert.Equal(1, (int)result!["capabilities"]!["textDocumentSync"]!["change"]!);
        Assert.True((bool)result["capabilities"]!["referencesProvider"]!);
        Assert.Equal(gameFolder, LanguageServerStateProvider.Instance.CosmoteerRootFolder);
    }
}
