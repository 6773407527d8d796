using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using OmniSharp.Extensions.LanguageServer.Protocol;
using OmniSharp.Extensions.LanguageServer.Protocol.Client.Capabilities;
using OmniSharp.Extensions.LanguageServer.Protocol.Document;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;
using ObjectText.Misc;
using ObjectText.Nodes;
using Range = OmniSharp.Extensions.LanguageServer.Protocol.Models.Range;

namespace ObjectText
{
	public class ReferencesHandler : IReferencesHandler
	{
		private readonly LanguageServerState _state;
		public ReferencesHandler(LanguageServerState state)
		{
			_state = state;
		}

		public async Task<LocationContainer?> Handle(ReferenceParams request, CancellationToken cancellationToken)
		{
			var path = new AbsolutePath(request.TextDocument.Uri.GetFileSystemPath());
			if (!_state.TryGetFile(path, out OTFile file))
				return null;
			var context = new Context(0);
			INode? node = file.TryGetNodeAtPosition(request.Position);
			if (node == null)
				return null;
			// A reference is followed to its final target so every use of the same definition is
			// listed; if no target is found, the node itself is used. What references the node
			// itself (a mod action's path to a node it swapped for a reference) is listed too.
			INode rootNode = node is ReferenceNode refNode ? refNode.FindFinalTarget(ref context) ?? node : node;
			List<Location> locations = [];
			// A node not attached to a file yields no result rather than an empty list.
			if (rootNode.FileRoot == null)
				return null;
			foreach (ReferenceNode referenceNode in rootNode.ReferencedByNodes.Union(node.ReferencedByNodes))
			{
				// Cancellation returns the locations gathered so far instead of throwing.
				if (cancellationToken.IsCancellationRequested)
					break;
				// References without an owning file are skipped, since no URI can be built for
				// them.
				if (referenceNode.FileRoot is { } referenceFile)
				{
					// Token offsets are converted to line and column positions through the file
					// that holds the reference; a math reference's tokens count from its value.
					int start = referenceNode.TotalToken.Start + ((referenceNode as MathReferenceNode)?.FileOffset ?? 0);
					int end = start + referenceNode.TotalToken.Length;
					locations.Add(new Location
						{ Uri = DocumentUri.FromFileSystemPath(referenceFile.FilePath), Range = new Range(referenceFile.GetPosition(start), referenceFile.GetPosition(end)) });
				}
			}

			return new LocationContainer(locations);
		}

		public ReferenceRegistrationOptions GetRegistrationOptions(ReferenceCapability capability, ClientCapabilities clientCapabilities)
		{
			return new ReferenceRegistrationOptions
			{
				DocumentSelector = TextDocumentSelector.ForPattern("**/*.rules")
			};
		}

	}
}
