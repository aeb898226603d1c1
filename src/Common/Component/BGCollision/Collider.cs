namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

/// <summary>
/// The base of every collider shape. It holds its quadtree node, and is linked into the list of
/// colliders of the node it belongs to.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public unsafe partial struct Collider
{
    [FieldOffset(0x0)] public QuadtreeNode QuadtreeNode;
    /// <summary>
    /// The next collider in the list it is linked into; null at the end.
    /// </summary>
    [FieldOffset(0x8)] public Collider* Next;
}
