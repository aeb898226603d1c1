using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

/// <summary>
/// Mesh collider for <see cref="QuadTreeCollisionManager"/>.
/// </summary>
[GenerateInterop(false)]
[Inherits<Collider>]
[StructLayout(LayoutKind.Explicit, Size = 416)]
public partial struct ColliderMesh {
    [FieldOffset(0x0)] public Collider Collider;

    /// <summary>
    /// Gets Enumerator for <see cref="QuadtreeNode"/>.
    /// Reads the collider list through the inherited Collider's QuadtreeNode rather than storing a
    /// copy, so it always reflects the live tree.
    /// </summary>
    public QuadtreeNode.Enumerator Colliders
        => this.Collider.QuadtreeNode.Colliders;
}
