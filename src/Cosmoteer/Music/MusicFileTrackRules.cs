
/*
 * Rule set for a music track of kind File; its one required node, File, is checked as an absolute
 * path.
 */
namespace ObjectText.Analyzer.Cosmoteer.Music;

internal sealed class MusicFileTrackRules : MusicTrackRules.Leaf
{
    public static readonly MusicFileTrackRules Instance = new();

    public override string Name => "File";

    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    private static readonly ReadOnlyDictionary<string, Validatable> _required = new (new Dictionary<string, Validatable>
    {
        { "File", BasicType.AbsolutePath },
    });
}
