using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

/// <summary>
/// Cylinder collider for <see cref="QuadTreeCollisionManager"/>.
/// </summary>
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 328)]
public partial struct ColliderCylinder {
    /// <summary>
    /// Gets Enumerator for <see cref="QuadtreeNode"/>.
    /// </summary>
    public QuadtreeNode.Enumerator Colliders
        => this.Collider.QuadtreeNode.Colliders;
}
