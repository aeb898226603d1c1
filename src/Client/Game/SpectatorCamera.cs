/*
 * Lays out a 0x310-byte native spectator camera that starts with a Camera, and exposes the draw
 * check of the CameraBase nested in it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x310)]
[GenerateInterop(false)]
public unsafe partial struct SpectatorCamera
{
    /// <summary>
    /// Offset 0 makes this struct's address also the embedded Camera's address.
    /// </summary>
    [FieldOffset(0x0)] public Camera Camera;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
        => Camera.CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector);
}
