namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The struct's methods taking a <see cref="CStringPointer"/> get string overloads.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Method)]
public sealed class GenerateStringOverloadsAttribute : Attribute;
