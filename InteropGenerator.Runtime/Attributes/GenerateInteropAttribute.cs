namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// Marks a struct whose interop members (base fields, span backing fields, addresses, member
/// function bodies) are written out beside it.
/// </summary>
[AttributeUsage(AttributeTargets.Struct)]
public sealed class GenerateInteropAttribute(bool isInherited = false) : Attribute
{
    /// <summary>
    /// Whether other structs hold this one as their base.
    /// </summary>
    public bool IsInherited { get; } = isInherited;
}
