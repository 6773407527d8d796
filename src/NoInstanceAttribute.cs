using System;

namespace ObjectText.Analyzer
{
    /// <summary>
    /// Marks a validator that has no shared static Instance (it is built per use or reached another way).
    /// </summary>
    public sealed class NoInstanceAttribute : Attribute
    {
    }
}
