// Stands in for the mXparser library (org.mariuszgromada.math.mxparser), which no registry here serves.
using System.Globalization;

namespace org.mariuszgromada.math.mxparser;

/// <summary>A user function called by name from an expression: its parameters are set, then calculate is called.</summary>
public interface FunctionExtension
{
    int getParametersNumber();
    void setParameterValue(int parameterIndex, double parameterValue);
    string getParameterName(int parameterIndex);
    double calculate();
    FunctionExtension clone();
}

/// <summary>An element handed to an Expression (here only functions).</summary>
public abstract class PrimitiveElement
{
}

public class Function(string functionName, FunctionExtension functionExtension) : PrimitiveElement
{
    internal readonly string Name = functionName;
    internal readonly FunctionExtension Extension = functionExtension;
}

/// <summary>
/// Evaluates + - * / ^ (right-associative), unary signs, parentheses, min, max, abs, floor, ceil, round, sqrt,
/// sin, cos, tan, the constants pi and e, and the functions handed to the constructor.
/// </summary>
public class Expression
{
    private sealed class SyntaxException(string message) : Exception(message);

    private readonly Dictionary<string, FunctionExtension> _functions = new();
    private string _text = "";
    private int _pos;
    private bool _syntaxOk;
    private string _error = "Syntax status unknown.";

    public Expression(params PrimitiveElement[] elements)
    {
        foreach (var element in elements)
            if (element is Function f) _functions[f.Name] = f.Extension;
    }

    public void setExpressionString(string expressionString)
    {
        _text = expressionString;
        _syntaxOk = false;
        _error = "Syntax status unknown.";
    }

    public bool getSyntaxStatus() => _syntaxOk;

    public string getErrorMessage() => _error;

    public double calculate()
    {
        _pos = 0;
        try
        {
            var value = ParseSum();
            SkipSpaces();
            if (_pos < _text.Length) throw new SyntaxException($"Unexpected '{_text[_pos]}' at position {_pos}.");
            _syntaxOk = true;
            _error = "No errors.";
            return value;
        }
        catch (SyntaxException e)
        {
            _syntaxOk = false;
            // The error text is this stub's own wording, so it differs from the messages mXparser
            // returns.
            _error = e.Message;
            return double.NaN;
        }
    }

    private void SkipSpaces()
    {
        while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos])) _pos++;
    }

    private bool Accept(char c)
    {
        SkipSpaces();
        if (_pos >= _text.Length || _text[_pos] != c) return false;
        _pos++;
        return true;
    }

    private double ParseSum()
    {
        var value = ParseProduct();
        while (true)
        {
            if (Accept('+')) value += ParseProduct();
            else if (Accept('-')) value -= ParseProduct();
            else return value;
        }
    }

    /// <summary>
    /// Only * and / act at this level and only + and - in ParseSum; the mXparser library has
    /// further operators, such as # for modulo and ! for factorial, which give a syntax error in
    /// this stub.
    /// </summary>
    private double ParseProduct()
    {
        var value = ParseUnary();
        while (true)
        {
            if (Accept('*')) value *= ParseUnary();
            else if (Accept('/')) value /= ParseUnary();
            else return value;
        }
    }

    // A sign binds looser than ^, so -2^2 is -4; the exponent may itself carry a sign (2^-1).
    private double ParseUnary()
    {
        if (Accept('-')) return -ParseUnary();
        if (Accept('+')) return ParseUnary();
        var value = ParsePrimary();
        return Accept('^') ? Math.Pow(value, ParseUnary()) : value;
    }

    private double ParsePrimary()
    {
        if (Accept('('))
        {
            var value = ParseSum();
            if (!Accept(')')) throw new SyntaxException($"Missing ')' at position {_pos}.");
            return value;
        }
        SkipSpaces();
        var start = _pos;
        // Only decimal literals with an optional exponent are read here, whereas mXparser also
        // accepts numbers written in other bases; such literals give a syntax error in this stub.
        if (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'))
        {
            while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.')) _pos++;
            var exp = _pos;
            if (exp < _text.Length && (_text[exp] == 'e' || _text[exp] == 'E'))
            {
                exp++;
                if (exp < _text.Length && (_text[exp] == '+' || _text[exp] == '-')) exp++;
                if (exp < _text.Length && char.IsDigit(_text[exp]))
                    for (_pos = exp; _pos < _text.Length && char.IsDigit(_text[_pos]); _pos++) ;
            }
            var literal = _text[start.._pos];
            if (!double.TryParse(literal, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                throw new SyntaxException($"Invalid number '{literal}'.");
            return number;
        }
        while (_pos < _text.Length && (char.IsLetterOrDigit(_text[_pos]) || _text[_pos] == '_')) _pos++;
        if (_pos == start)
            throw new SyntaxException(_pos < _text.Length ? $"Unexpected '{_text[_pos]}' at position {_pos}." : "Unexpected end of expression.");
        var name = _text[start.._pos];
        if (!Accept('('))
        {
            return name switch
            {
                "pi" => Math.PI,
                "e" => Math.E,
                _ => throw new SyntaxException($"Unknown constant '{name}'."),
            };
        }
        var args = new List<double>();
        if (!Accept(')'))
        {
            do args.Add(ParseSum()); while (Accept(','));
            if (!Accept(')')) throw new SyntaxException($"Missing ')' after the arguments of '{name}'.");
        }
        return CallFunction(name, args);
    }

    private double CallFunction(string name, List<double> args)
    {
        if (_functions.TryGetValue(name, out var extension))
        {
            CheckArgs(name, args, extension.getParametersNumber(), extension.getParametersNumber());
            // A clone per call keeps the shared instance free of parameter state.
            var call = extension.clone();
            for (var i = 0; i < args.Count; i++) call.setParameterValue(i, args[i]);
            return call.calculate();
        }
        // The built-ins stop at the names handled below, while mXparser knows many more, such as
        // ln, log and exp; in this stub those fail as unknown functions.
        switch (name)
        {
            case "min": CheckArgs(name, args, 1, int.MaxValue); return args.Min();
            case "max": CheckArgs(name, args, 1, int.MaxValue); return args.Max();
            case "round":
                CheckArgs(name, args, 1, 2);
                var scale = Math.Pow(10, args.Count == 2 ? Math.Floor(args[1]) : 0);
                return Math.Round(args[0] * scale, MidpointRounding.AwayFromZero) / scale;
        }
        Func<double, double>? unary = name switch
        {
            "abs" => Math.Abs,
            "floor" => Math.Floor,
            "ceil" => Math.Ceiling,
            "sqrt" => Math.Sqrt,
            "sin" => Math.Sin,
            "cos" => Math.Cos,
            "tan" => Math.Tan,
            _ => null,
        };
        if (unary == null) throw new SyntaxException($"Unknown function '{name}'.");
        CheckArgs(name, args, 1, 1);
        return unary(args[0]);
    }

    private static void CheckArgs(string name, List<double> args, int min, int max)
    {
        if (args.Count < min || args.Count > max)
            throw new SyntaxException($"Function '{name}' takes {(min == max ? min.ToString() : $"at least {min}")} argument(s), got {args.Count}.");
    }
}
