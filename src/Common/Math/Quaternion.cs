namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

/// <summary>
/// A rotation in the game world: four floats, 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public struct Quaternion
{
    [FieldOffset(0x0)] public float X;
    [FieldOffset(0x4)] public float Y;
    [FieldOffset(0x8)] public float Z;
    [FieldOffset(0xC)] public float W;
}
