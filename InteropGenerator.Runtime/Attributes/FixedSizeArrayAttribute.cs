namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// Marks the <c>_xxx</c> backing field of a span property.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class FixedSizeArrayAttribute : Attribute;
