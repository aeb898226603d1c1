/*
 * Lays out the sphere collider as 0x150 bytes over an inherited Collider, and exposes the
 * colliders held in its quadtree node.
 */
using System.Runtime.InteropServices;

using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

[GenerateInterop(false)]
[Inherits<Collider>]
[StructLayout(LayoutKind.Explicit, Size = 0x150)]
public unsafe partial struct ColliderSphere
{
    /// <summary>
    /// Reads the QuadtreeNode from the Collider base and returns its collider enumerator, as the
    /// other collider shapes do.
    /// </summary>
    public QuadtreeNode.Enumerator Colliders => Collider.QuadtreeNode.Colliders;
}
