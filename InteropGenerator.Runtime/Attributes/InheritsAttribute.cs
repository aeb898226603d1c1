namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The struct holds a <typeparamref name="T"/> as its base, in a field named like the type at
/// <paramref name="parentOffset"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Struct, AllowMultiple = true)]
public sealed class InheritsAttribute<T>(int parentOffset = 0) : Attribute where T : unmanaged
{
    public int ParentOffset { get; } = parentOffset;
}
