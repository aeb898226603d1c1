using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

/// <summary>
/// The base of every camera. The game decides through the camera's virtual table whether an
/// object is drawn.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct CameraBase
{
    [FieldOffset(0x0)] public CameraBaseVirtualTable* VirtualTable;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
        => VirtualTable->ShouldDrawGameObject((CameraBase*)Unsafe.AsPointer(ref this), gameObject, sceneCameraPos, lookAtVector);
}

/// <summary>The game's virtual table of CameraBase; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct CameraBaseVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<CameraBase*, GameObject*, Vector3*, Vector3*, bool> ShouldDrawGameObject;
}
