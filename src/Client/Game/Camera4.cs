/*
 * Lays out a 0x380-byte native camera declared as inheriting CameraBase, and forwards its draw
 * check to that embedded base.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x380)]
[GenerateInterop(false)]
[Inherits<CameraBase>]
public unsafe partial struct Camera4
{
    /// <summary>
    /// Offset 0 puts the base at the block's start, so a Camera4 pointer also addresses its
    /// CameraBase.
    /// </summary>
    [FieldOffset(0x0)] public CameraBase CameraBase;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
        => CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector);
}
