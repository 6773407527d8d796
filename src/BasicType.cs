/*
 * Entry point to the analyzer's types. Shared instances cover the fixed scalar types, and factory
 * methods build composite types from the element, key or value types passed in. A caller picks one
 * of these and hands it to code that validates nodes against it through Validatable.
 */
using System.Diagnostics.CodeAnalysis;
using ObjectText.Misc;
using ObjectText.Nodes;
using static ObjectText.Nodes.ParentNode;

namespace ObjectText.Analyzer;

/// <summary>
/// Possible types to analyze against.
/// </summary>
public abstract class BasicType : Validatable
{
    /// <summary>
    /// Each of these fields is created once, when the class is first used, and the same instance is
    /// returned to every caller.
    /// </summary>
    public static readonly BasicType Any = new AnyType();
    public static readonly BasicType Bool = new BoolType();
    public static readonly BasicType Byte = new ByteType();
    public static readonly BasicType Int = new IntType();
    public static readonly BasicType UInt = new UIntType();
    public static readonly BasicType ULong = new ULongType();
    public static readonly BasicType Float = new FloatType();
    public static readonly BasicType Double = new DoubleType();
    public static readonly BasicType Char = new CharType();
    public static readonly BasicType String = new StringType();
    public static readonly BasicType AbsolutePath = new AbsolutePathType();

    /// <summary>
    /// Unlike the fixed fields above, each factory call builds a new instance around the types it
    /// is given.
    /// </summary>
    public static BasicType Array(Validatable type) => new ArrayType(type);
    public static BasicType HashSet(Validatable type) => new HashSetType(type);
    public static BasicType Dictionary(Validatable key, Validatable value, string keyName = "Key", string valueName = "Value") => new DictionaryType(key, value, keyName, valueName);
    /// <summary>
    /// The allowed names are passed as a params array, so Enum("A", "B") and Enum(new[] { "A", "B"
    /// }) are equivalent.
    /// </summary>
    public static BasicType Enum(params string[] enums) => new EnumType(enums);
    public static BasicType Tuple(params Validatable[] elements) => new TupleType(elements);
}
