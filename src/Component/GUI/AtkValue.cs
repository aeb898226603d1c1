namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A value handed between a window and the game: its type, then the value.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public unsafe struct AtkValue
{
    [FieldOffset(0x0)] public ValueType Type;
    [FieldOffset(0x8)] public int Int;
}

/// <summary>
/// The type of an <see cref="AtkValue"/>.
/// </summary>
public enum ValueType : uint
{
    Int = 7,
}
