using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using org.mariuszgromada.math.mxparser;
using ObjectText.Nodes;

namespace ObjectText.Misc;

/// <summary>
/// Evaluates math expressions.
/// </summary>
internal static class ExpressionEvaluator
{
    /// <summary>
    /// Every concrete IMathFunction in any loaded assembly is instantiated once here, so each needs
    /// a public parameterless constructor; assemblies loaded after this class is first touched are
    /// never scanned.
    /// </summary>
    private static readonly PrimitiveElement[] s_customFunctions = AppDomain.CurrentDomain.GetAssemblies()
        .SelectMany(assembly => assembly.GetLoadableTypes())
        .Where(type => typeof(IMathFunction).IsAssignableFrom(type) && !type.IsAbstract)
        .Select(_GetFunction)
        .ToArray();

    /// <summary>
    /// mXparser Expression objects keep state between setExpressionString and calculate, so each
    /// thread gets its own instance rather than sharing one.
    /// </summary>
    private static readonly ThreadLocal<Expression> s_exp = new(() => new(s_customFunctions));
    /// <summary>
    /// The fields whose references are being followed on this thread, so a reference back to one
    /// of them is reported instead of followed without end.
    /// </summary>
    private static readonly ThreadLocal<HashSet<FieldNode>> s_following = new(() => []);
    /// <summary>
    /// Suffix patterns take an unsigned decimal literal such as 50, 0.5 or .5 directly followed by
    /// the suffix letter.
    /// </summary>
    private static readonly Regex s_percentRE = new(@"([0-9]*\.?[0-9]+)%", RegexOptions.Compiled);
    private static readonly Regex s_degreesRE = new(@"([0-9]*\.?[0-9]+)d", RegexOptions.Compiled);
    private static readonly Regex s_radiansRE = new(@"([0-9]*\.?[0-9]+)r", RegexOptions.Compiled);

    // This is global as the return value is expected to be the same if the same expression is passed.
    private static readonly System.Runtime.Caching.MemoryCache s_cache = new(nameof(ExpressionEvaluator));

    /// <summary>
    /// Evaluates a math expression and returns the result.
    /// </summary>
    /// <typeparam name="T">The result type. Must be double, long, or integer.</typeparam>
    /// <param name="ctx">The context.</param>
    /// <param name="node">The field node.</param>
    /// <returns>The value of the math expression.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    public static T Evaluate<T>(ref Context ctx, FieldNode node)
    {
        // A null field value is reported against the node parameter, not against the value itself.
        var nodeOrig = node.Value ?? throw new ArgumentNullException(nameof(node));
        // A null result means an error was already added for a bad reference, so the caller gets
        // default(T) with no second error.
        if (ReplaceReferences(ref ctx, node) is not { } str) return default!;
        var nodeRepl = ReplaceSuffixes(str);
        // Plain numeric literals skip the parser and the cache entirely.
        if (!double.TryParse(nodeRepl, NumberStyles.Float, CultureInfo.InvariantCulture, out var ret))
        {
            // The cache is keyed on the fully resolved text, so two fields with the same resolved
            // expression share one result.
            if (s_cache.Get(nodeRepl) is double cached)
                ret = cached;
            else
            {
                var exp = s_exp.Value;
                exp.setExpressionString(nodeRepl);
                ret = exp.calculate();
                // The result of calculate is only trusted once the syntax check passes; syntax
                // errors are never cached, so they are reported again on every call.
                if (!exp.getSyntaxStatus())
                {
                    ctx.AddError(node, "Syntax error evaluating expression: " + exp.getErrorMessage() + (nodeOrig != nodeRepl ? $"\nOriginal expression: {nodeOrig}\nResolved expression: {nodeRepl}." : ""));
                    return default!;
                }
                // An entry expires one minute after it is added; Add does nothing if the key is
                // already present.
                s_cache.Add(nodeRepl, ret, DateTimeOffset.Now.AddMinutes(1));
            }

        }

        // Convert.ChangeType rounds to the nearest integer for integral targets, for example 2.5
        // becomes 2 and 3.7 becomes 4.
        var retConv = (T)Convert.ChangeType(ret, typeof(T));
        switch (Type.GetTypeCode(typeof(T)))
        {
            case TypeCode.SByte:
            case TypeCode.Byte:
            case TypeCode.Int16:
            case TypeCode.UInt16:
            case TypeCode.Int32:
            case TypeCode.UInt32:
            case TypeCode.Int64:
            case TypeCode.UInt64:
                // The rounded value is compared with the double result, so 3.7 converted to Int32
                // is rejected while 4.0 is kept.
                if (!Convert.ToDouble(retConv).Equals(ret))
                {
                    ctx.AddError(node, $"Math expression evaluated to {ret} which cannot be safely converted to {typeof(T).Name}.");
                    return default!;
                }
                break;
        }
        return retConv;
    }

    /// <summary>
    /// Replaces each "(&amp;path)" with the referenced field's evaluated value written in
    /// round-trip form, keeping the parentheses, so "(&amp;a)*2" with a = 3 becomes "(3)*2". It
    /// returns null after adding an error.
    /// </summary>
    private static string? ReplaceReferences(ref Context ctx, FieldNode node)
    {
        var resultBD = new StringBuilder(node.Value);
        for (var i = 0; i < resultBD.Length; i++)
        {
            // A '(' counts only when '&' follows it; a '(' in the last position is skipped so the
            // look-ahead stays in range.
            if (resultBD[i] != '(' || i >= resultBD.Length - 1 || resultBD[i + 1] != '&') continue;
            var end = i + 1;
            // Scans forward to the next ')'; if there is none, end stops at the buffer length.
            for (; end < resultBD.Length && resultBD[end] != ')'; end++)
                ;
            var length = end - i - 1;
            // The path is the text between "&" and ")"; for "(&ab)" length is 3 and the path is
            // "ab".
            var path = resultBD.ToString(i + 2, length - 1);
            // The lookup is silent: a bad path is reported once, on this field, below.
            bool silent = ctx.Silent;
            ctx.Silent = true;
            INode? found = node.Parent?.FindAtPath(ref ctx, path);
            ctx.Silent = silent;
            if (found is not FieldNode fieldNode)
            {
                ctx.AddError(node, "Reference '(&" + path + ")' does not refer to a field node.");
                return null;
            }
            if (!s_following.Value!.Add(fieldNode))
            {
                ctx.AddError(node, "Reference '(&" + path + ")' refers back to the expression being evaluated.");
                return null;
            }
            // Referenced fields are evaluated recursively as doubles, so a reference can point to
            // another expression.
            double value;
            try
            {
                value = Evaluate<double>(ref ctx, fieldNode);
            }
            finally
            {
                s_following.Value.Remove(fieldNode);
            }
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                ctx.AddError(node, "Reference '(&" + path + ")' resolved to an invalid numeric value.");
                return null;
            }
            string valueText = value.ToString("R", CultureInfo.InvariantCulture);
            resultBD.Remove(i + 1, length);
            resultBD.Insert(i + 1, valueText);
            // Moves past the inserted number and its closing ')' so the scan resumes after this
            // reference.
            i += valueText.Length + 2;
        }
        return resultBD.ToString();
    }

    /// <summary>
    /// Percent is handled first, then degrees, then radians. "50%" becomes 0.5, "180d" becomes pi,
    /// and "2r" becomes 2 because radians are the parser's native unit.
    /// </summary>
    private static string ReplaceSuffixes(string str)
    {
        str = s_percentRE.Replace(str, (match => (double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) / 100).ToString("R", CultureInfo.InvariantCulture)));
        str = s_degreesRE.Replace(str, (match => (double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) / 360 * Math.Tau).ToString("R", CultureInfo.InvariantCulture)));
        str = s_radiansRE.Replace(str, (match => match.Groups[1].Value));
        return str;
    }

    private static PrimitiveElement _GetFunction(Type type)
    {
        IMathFunction function = (IMathFunction)Activator.CreateInstance(type)!;
        return new Function(function.Name, function);
    }

    /// <summary>
    /// Gets assembly types that can be loaded.
    /// </summary>
    /// <param name="assembly">The assembly to get the types off of.</param>
    /// <returns>All valid types in the assembly.</returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <remarks>
    /// Without this, <see cref="Assembly.GetTypes"/> can throw a <see cref="ReflectionTypeLoadException"/>.
    /// </remarks>
    public static IEnumerable<Type> GetLoadableTypes(this System.Reflection.Assembly assembly)
    {
        if (assembly == null) throw new ArgumentNullException(nameof(assembly));
        try
        {
            return assembly.GetTypes();
        }
        catch (ReflectionTypeLoadException e)
        {
            // The Types array from the exception holds null for every type that failed to load;
            // only the loaded ones are returned.
            return e.Types.Where(t => t != null)!;
        }
    }
}
