namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The method returns the game's static object found by <paramref name="signature"/>, following
/// the relative offset at <paramref name="relativeFollowOffset"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class StaticAddressAttribute(string signature, int relativeFollowOffset) : Attribute
{
    public string Signature { get; } = signature;
    public int RelativeFollowOffset { get; } = relativeFollowOffset;
}
