/*
 * Lays out the mesh collider as 0x198 bytes over an inherited Collider, and exposes the colliders
 * held in its quadtree node.
 */
using System.Runtime.InteropServices;

using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

[GenerateInterop(false)]
[Inherits<Collider>]
[StructLayout(LayoutKind.Explicit, Size = 0x198)]
public unsafe partial struct ColliderMesh
{
    /// <summary>
    /// Forwards to the QuadtreeNode stored in the Collider base, so it lists the node's colliders,
    /// not anything held by this mesh.
    /// </summary>
    public QuadtreeNode.Enumerator Colliders => Collider.QuadtreeNode.Colliders;
}
