/*
 * Checks FtlGates spawners with the same rules as DoodadSpawner; only the reported name differs.
 */
namespace ObjectText.Analyzer.Cosmoteer.Generators.Simulation;

sealed class FtlGateSpawner : DoodadSpawner
{
	public sealed override string Name => "FtlGates";

	public FtlGateSpawner() : base() { }

	public static readonly FtlGateSpawner Instance = new();
}
