/*
 * Lays out a 0x380-byte native camera whose leading bytes are a CameraBase, and forwards its draw
 * check to that base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x380)]
[GenerateInterop(false)]
public unsafe partial struct AimingCamera
{
    /// <summary>
    /// Offset 0 makes an AimingCamera pointer address the same memory as its CameraBase.
    /// </summary>
    [FieldOffset(0x0)] public CameraBase CameraBase;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
        => CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector);
}
