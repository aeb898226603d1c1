using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

/// <summary>
/// Cylinder collider for <see cref="QuadTreeCollisionManager"/>.
/// </summary>
[GenerateInterop(false)]
[Inherits<Collider>]
[StructLayout(LayoutKind.Explicit, Size = 328)]
public partial struct ColliderCylinder {
    [FieldOffset(0x0)] public Collider Collider;

    /// <summary>
    /// Gets Enumerator for <see cref="QuadtreeNode"/>.
    /// Same enumeration as the other collider shapes, taken from the inherited Collider's
    /// QuadtreeNode.
    /// </summary>
    public QuadtreeNode.Enumerator Colliders
        => this.Collider.QuadtreeNode.Colliders;
}
