/*
 * Gives LowCutCamera, a 0x2E0-byte struct inheriting CameraBase, a draw-visibility check that
 * forwards the game object, scene camera position and look-at pointers to CameraBase.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x2E0)]
[GenerateInterop(isPublic: false)]
[Inherits<CameraBase>]
public unsafe partial struct LowCutCamera
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
    {
        // Nothing is tested here, so the answer for any input, null included, is just CameraBase's
        // answer for those same pointers.
        return CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector); // Game method inlined
    }
}
