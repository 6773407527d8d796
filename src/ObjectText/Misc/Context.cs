/*
 * Holds the state for one validation pass, passed by ref through node methods: diagnostics grouped
 * by file, sets of nodes already reported, the stack of references being followed, and flags for
 * silence and error redirection. AddError and AddWarning turn a node's name token, or an explicit
 * token, into an LSP range through the file root. FormatMessage adds the reference chain to the
 * message. GetPosition maps character offsets to line and column using a table of line start
 * offsets.
 */
using ObjectText.Analyzer;
using ObjectText.Nodes;
using OmniSharp.Extensions.LanguageServer.Protocol.Models;
using System.Runtime.InteropServices;

namespace ObjectText.Misc
{
    public ref struct Context
    {
        /// <summary>
        /// Because the parameterless constructor is marked obsolete as an error, callers must use
        /// the sized constructor, which replaces the empty ValidatedNodes set with one of the given
        /// capacity.
        /// </summary>
        [Obsolete("Use Context(int preSize) instead.", true)]
        public Context() { }

        public Context(int preSize)
        {
            ValidatedNodes = new(preSize);
        }

        /// <summary>
        /// Each field or reference node is reported at most once. AddWarning shares the field set,
        /// so a field that has been warned about gets no later error.
        /// </summary>
        private readonly HashSet<FieldNode> _reportedFieldErrors = [];
        private readonly HashSet<ReferenceNode> _reportedReferenceErrors = [];

        public INode? ErrorReportingRedirect
        {
            readonly get => field;
            set => field = value;
        } = null;

        public Dictionary<AbsolutePath, List<Diagnostic>> Diagnostics = [];
        public bool EOFDiagnosticReported = false;

        public bool IsDirectReferenceContext = false;
        public Stack<(ReferenceNode Reference, Validatable Validatable)> ReferenceStack = new(10);
        public HashSet<(INode Node, Validatable Validatable)> ValidatedNodes = [];

        public bool Silent = false;

        public readonly void AddError(INode node, string message, Token? token = null)
        {
            // The Add calls run before Silent is checked, so a silent call still marks the node as
            // reported.
            if ((node is FieldNode field && !_reportedFieldErrors.Add(field))
                || (node is ReferenceNode reference && !_reportedReferenceErrors.Add(reference))
                || Silent) return;

            OTFile? root = (ErrorReportingRedirect ?? node).FileRoot;
            // A readonly member cannot pass `this` by ref, so FormatMessage gets a copy.
            Context copy = this;
            message = FormatMessage(ref copy, node, message);
            if (root is null)
                return;

            // With a redirect set, both the file and the name-token position come from the
            // redirect node instead of the reported node.
            if (ErrorReportingRedirect is not null)
                node = ErrorReportingRedirect;

            int offsetStart, offsetEnd;
            if (!token.HasValue)
            {
                offsetStart = node.NameToken.Start;
                offsetEnd = node.NameToken.End;
            }
            else
            {
                offsetStart = token.Value.Start;
                offsetEnd = token.Value.End;
            }

            // Offsets in a MathReferenceNode are relative to that node, so its FileOffset shifts
            // them to whole-file offsets.
            if (node is MathReferenceNode mathReference)
            {
                offsetStart += mathReference.FileOffset;
                offsetEnd += mathReference.FileOffset;
            }

            // This inserts a null slot for a new file path, and `??=` fills that slot in place, so
            // the dictionary is searched only once.
            ref var list = ref CollectionsMarshal.GetValueRefOrAddDefault(Diagnostics, root.FilePath, out var exists);
            list ??= [];
            list.Add(new()
            {
                Range = new(root.GetPosition(offsetStart), root.GetPosition(offsetEnd)),
                Message = message,
                Severity = DiagnosticSeverity.Error,
                Source = "ObjectText"
            });
        }

        public readonly void AddWarning(INode node, string message)
        {
            if (node is FieldNode field && !_reportedFieldErrors.Add(field))
                return;

            OTFile? root = (ErrorReportingRedirect ?? node).FileRoot;
            Context copy = this;
            message = FormatMessage(ref copy, node, message);
            if (root is null)
                return;

            if (ErrorReportingRedirect is not null)
                node = ErrorReportingRedirect;

            int offsetStart = node.NameToken.Start, offsetEnd = node.NameToken.End;
            ref var list = ref CollectionsMarshal.GetValueRefOrAddDefault(Diagnostics, node.FileRoot!.FilePath, out var exists);
            list ??= [];
            list.Add(new()
            {
                Range = new(root.GetPosition(offsetStart), root.GetPosition(offsetEnd)),
                Message = message,
                Severity = DiagnosticSeverity.Warning,
                Source = "ObjectText"
            });
        }

        public static Position GetPosition(int offset, IReadOnlyList<int> lineMap)
        {
            //Binary search for appropriate line
            //Algorithm: "Left-biased find", modified for lower bound
            int low = 0, high = lineMap.Count - 1;
            while (low < high)
            {
                // The +1 rounds mid up. Without it, when high is low+1, mid equals low and the
                // loop never ends.
                int mid = low + (high - low + 1) / 2;
                if (lineMap[mid] <= offset)
                    low = mid;
                else
                    high = mid - 1;
            }

            //LSP endpoints are 0-indexed
            return new(low, offset - lineMap[low]);
        }

        /// <summary>
        /// Only in a direct reference context, one "via" line is added for each reference on the
        /// stack, most recent first, because Stack enumerates from the top.
        /// </summary>
        private readonly string FormatMessage(ref Context ctx, INode node, string message)
        {
            if (IsDirectReferenceContext && ReferenceStack.Count > 0)
            {
                List<string> stackList = new(ReferenceStack.Count);
                foreach ((ReferenceNode? reference, Validatable? validatable) in ReferenceStack)
                    stackList.Add($"  via &{reference.Target} as '{validatable.Name}' in {reference.GetPathWithFile(ref ctx)}");
                message += '\n' + string.Join(separator: '\n', stackList);
            }
            return message;
        }
    }
}
