/*
 * Checks that a field value names a file or folder that exists on disk, reporting an error when
 * the node is not a field or when nothing is found at the resolved path.
 */
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer;
[NoInstance]
sealed class AbsolutePathType() : BasicType()
{
	public override string Name => nameof(AbsolutePath);
	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		var analyzer = LanguageServerStateProvider.Instance;
		if (childInfo.Child is not FieldNode nameNode)
			ctx.AddError(childInfo.Child, $"Unable to deserialize an {nameof(AbsolutePath)} from Non-{nameof(FieldNode)} '{childInfo.Child.GetType().Name}'.");
		else
		{
			var rawValue = nameNode.Value;
			AbsolutePath path;
			// Values starting with ./ are resolved against the root folder held by the language
			// server state; any other value is taken relative to the directory of the file that
			// contains the node.
			if (rawValue.StartsWith("./"))
			{
				path = new AbsolutePath(Path.GetFullPath(rawValue, analyzer.CosmoteerRootFolder));
			}
			else
			{
				path = new AbsolutePath((string)childInfo.Child.FileRoot.FilePath.Directory, rawValue);
			}

			// A path passes if it names either an existing file or an existing directory.
			if (!File.Exists(path) && !Directory.Exists(path))
				ctx.AddError(childInfo.Child, $"File/Folder not found: '{rawValue}'");
		}
	}
}
