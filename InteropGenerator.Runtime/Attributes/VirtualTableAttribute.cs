namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The struct's static virtual table is found by <paramref name="signature"/>, following the
/// relative offset at <paramref name="relativeFollowOffset"/>; <paramref name="size"/> is its slot
/// count where it is known.
/// </summary>
[AttributeUsage(AttributeTargets.Struct)]
public sealed class VirtualTableAttribute(string signature, int relativeFollowOffset, int size = 0) : Attribute
{
    public string Signature { get; } = signature;
    public int RelativeFollowOffset { get; } = relativeFollowOffset;
    public int Size { get; } = size;
}
