namespace BRAVOMEXClientStructs.Interop.Attributes;

/// <summary>
/// Marks a field that holds <paramref name="count"/> elements of <typeparamref name="T"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class FixedSizeArrayAttribute<T>(int count) : Attribute
{
    public int Count { get; } = count;
}
