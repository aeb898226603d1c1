namespace BRAVOMEXClientStructs.Interop;

/// <summary>
/// A pointer to a <typeparamref name="T"/>, 8 bytes, usable where a pointer type cannot be a
/// type argument (spans and fixed-size arrays of pointers).
/// </summary>
public unsafe struct Pointer<T> where T : unmanaged
{
    public T* Value;

    public static implicit operator T*(Pointer<T> pointer) => pointer.Value;
    public static implicit operator Pointer<T>(T* value) => new() { Value = value };
}
