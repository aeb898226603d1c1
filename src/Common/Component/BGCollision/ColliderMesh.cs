using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

/// <summary>
/// Mesh collider for <see cref="QuadTreeCollisionManager"/>.
/// </summary>
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 416)]
public partial struct ColliderMesh {
    /// <summary>
    /// Gets Enumerator for <see cref="QuadtreeNode"/>.
    /// </summary>
    public QuadtreeNode.Enumerator Colliders
        => this.Collider.QuadtreeNode.Colliders;
}
