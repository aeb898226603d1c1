namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The struct's virtual functions are those of its base.
/// </summary>
[AttributeUsage(AttributeTargets.Struct)]
public sealed class InherentVirtualAttribute : Attribute;
