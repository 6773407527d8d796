namespace ObjectText.Misc;

/// <summary>Short forms for the read-only tables of the rules.</summary>
public static class Collectify
{
    public static ReadOnlyDictionary<TKey, TValue> Dict<TKey, TValue>(params (TKey Key, TValue Value)[] entries) where TKey : notnull
        => new(entries.ToDictionary(e => e.Key, e => e.Value));
}
