using System.Diagnostics.CodeAnalysis;

namespace InteropGenerator.Runtime;

public static class ThrowHelper
{
    /// <summary>
    /// Thrown by a string setter before it writes, when the encoded text leaves no room for the
    /// terminating zero in a buffer of <paramref name="size"/> bytes.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowStringSizeTooLarge(string name, int size) =>
        throw new ArgumentException($"{name} takes at most {size - 1} UTF-8 bytes.", name);
}
