namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

/// <summary>
/// A point or direction in the game world: three floats, 12 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0xC)]
public struct Vector3
{
    [FieldOffset(0x0)] public float X;
    [FieldOffset(0x4)] public float Y;
    [FieldOffset(0x8)] public float Z;
}
