namespace InteropGenerator.Runtime;

/// <summary>
/// One address of the game, found by a byte signature. The pattern's bytes are packed eight to a
/// ulong, little-endian: a fixed byte stands in Bytes as itself with 0xFF in Mask, a "??" byte as 0
/// in both, and the last ulong is padded with wildcards.
/// </summary>
public sealed class Address
{
    public readonly string Name;
    public readonly string String;
    /// <summary>
    /// Each offset k, in order: read the signed 32-bit value at k and move to k + 4 + that value.
    /// </summary>
    public readonly ushort[] RelativeFollowOffsets;
    public readonly ulong[] Bytes;
    public readonly ulong[] Mask;
    /// <summary>
    /// Where the resolver found the address; 0 until it is found.
    /// </summary>
    public nint Value;

    public Address(string name, string @string, ushort[] relativeFollowOffsets, ulong[] bytes, ulong[] mask, nint value)
    {
        Name = name;
        String = @string;
        RelativeFollowOffsets = relativeFollowOffsets;
        Bytes = bytes;
        Mask = mask;
        Value = value;
    }

    /// <summary>
    /// The number of bytes the pattern covers, wildcards included.
    /// </summary>
    public int Length => String.Split(' ', StringSplitOptions.RemoveEmptyEntries).Length;
}
