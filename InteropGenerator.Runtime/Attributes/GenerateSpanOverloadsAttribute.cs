namespace InteropGenerator.Runtime.Attributes;

/// <summary>
/// The struct's methods taking a <see cref="CStringPointer"/> get <c>ReadOnlySpan&lt;byte&gt;</c> overloads.
/// </summary>
[AttributeUsage(AttributeTargets.Struct | AttributeTargets.Method)]
public sealed class GenerateSpanOverloadsAttribute : Attribute;
