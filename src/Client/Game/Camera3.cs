/*
 * Lays out a 0x310-byte native camera that begins with a Camera, and routes its draw check down to
 * the CameraBase held inside that Camera.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x310)]
[GenerateInterop(false)]
[Inherits<Camera>]
public unsafe partial struct Camera3
{
    [FieldOffset(0x0)] public Camera Camera;

    /// <summary>
    /// Passes all three pointers through unchanged and returns the CameraBase result as is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
        => Camera.CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector);
}
