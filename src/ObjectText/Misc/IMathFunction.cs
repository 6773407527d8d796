/*
 * Contract for a named mxparser function extension, adding Name to FunctionExtension.
 */
using org.mariuszgromada.math.mxparser;

namespace ObjectText.Misc;

public interface IMathFunction : FunctionExtension
{
    string Name { get; }
}
