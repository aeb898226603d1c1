namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.BGCollision;

/// <summary>
/// A node of the collision quadtree, holding the list of the colliders linked to it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct QuadtreeNode
{
    /// <summary>
    /// The first collider linked to this node, followed through <see cref="Collider.Next"/>; null
    /// when none is.
    /// </summary>
    [FieldOffset(0x0)] public Collider* First;

    /// <summary>
    /// The colliders linked to this node, first to last.
    /// </summary>
    public Enumerator Colliders => new(First);

    public struct Enumerator
    {
        private Collider* _next;

        internal Enumerator(Collider* first) => _next = first;

        public Collider* Current { get; private set; }

        public bool MoveNext()
        {
            if (_next == null)
                return false;
            Current = _next;
            _next = _next->Next;
            return true;
        }

        public readonly Enumerator GetEnumerator() => this;
    }
}
