namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The method calls the game function found by <paramref name="signature"/>.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class MemberFunctionAttribute(string signature) : Attribute
{
    public string Signature { get; } = signature;
}
