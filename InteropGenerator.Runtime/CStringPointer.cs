namespace InteropGenerator.Runtime;

/// <summary>
/// A pointer to a zero-terminated string that the game reads up to its first zero byte.
/// </summary>
public readonly unsafe struct CStringPointer
{
    public readonly byte* Value;

    public CStringPointer(byte* value) => Value = value;

    public static implicit operator CStringPointer(byte* ptr) => new(ptr);
}
