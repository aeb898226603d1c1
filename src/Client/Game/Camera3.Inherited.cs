/*
 * Adds a draw-visibility check to Camera3, a 0x300-byte struct that inherits Camera, by forwarding
 * the game object, scene camera position and look-at pointers to the base camera's check.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x300)]
[GenerateInterop(isPublic: false)]
[Inherits<Camera>]
public unsafe partial struct Camera3
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
    {
        // Reaches CameraBase through the inherited Camera, so Camera3 adds no rule of its own and
        // returns exactly that check's result.
        return Camera.CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector); // Game method inlined
    }
}
