/*
 * Tests math expression evaluation: each case parses rules text as a file in a fresh temporary
 * folder, evaluates its field b, then checks the returned value or the diagnostics gathered in the
 * context.
 */
using ObjectText;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace CosmoteerLanguageServer.Tests;

public class MathTests
{
    private static T Evaluate<T>(string text, out Context ctx)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // Each call replaces the shared language-server state singleton, pointing it at this
        // call's new folder.
        LanguageServerStateProvider.Instance = new LanguageServerState(null!, folder);
        ctx = new Context(0);
        OTFile file = new(ref ctx, new AbsolutePath(folder, "test.rules"), text, null);
        return ExpressionEvaluator.Evaluate<T>(ref ctx, (FieldNode)file.FindAtPath(ref ctx, "b")!);
    }

    [Theory]
    [InlineData("a = 3\nb = (&a) * 2 + 50%", 6.5)]
    [InlineData("b = 180d", Math.PI)]
    [InlineData("b = db2vol(0)", 1.0)]
    public void Expression_EvaluatesToItsValue(string text, double expected)
    {
        // Equality holds to 12 decimal places. Example: 3 * 2 + 50% must give 6.5, so 50% reads as
        // 0.5, and 180d must equal pi.
        Assert.Equal(expected, Evaluate<double>(text, out Context ctx), 12);
        Assert.Empty(ctx.Diagnostics);
    }

    [Theory]
    [InlineData("b = 1 + * 2", "Syntax error evaluating expression: Unexpected '*' at position 4.")]
    [InlineData("g { }\nb = (&g) * 2", "Reference '(&g)' does not refer to a field node.")]
    [InlineData("b = (&b) * 2", "Reference '(&b)' refers back to the expression being evaluated.")]
    [InlineData("b = 2.5", "Math expression evaluated to 2.5 which cannot be safely converted to Int32.")]
    public void BadExpression_GivesAnError(string text, string message)
    {
        // A failed evaluation returns 0 and must leave exactly one diagnostic group holding
        // exactly one message.
        Assert.Equal(0, Evaluate<int>(text, out Context ctx));
        Assert.Equal(message, Assert.Single(Assert.Single(ctx.Diagnostics).Value).Message);
    }

    [Fact]
    public void MissingReference_IsReportedOnTheReferenceAndTheField_Once()
    {
        Assert.Equal(0, Evaluate<int>("b = (&nope) * 2", out Context ctx));
        // Order sorts the formatted entries, so the check ignores the order in which the two
        // diagnostics were reported.
        Assert.Equal(["0:0 Reference '(&nope)' does not refer to a field node.", "0:5 Path 'nope' can not be resolved: 'nope' not found."],
            ctx.Diagnostics.Values.SelectMany(d => d).Select(d => $"{d.Range.Start.Line}:{d.Range.Start.Character} {d.Message}").Order());
    }
}
