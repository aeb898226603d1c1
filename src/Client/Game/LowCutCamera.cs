/*
 * Lays out a 0x360-byte native camera declared as inheriting CameraBase, letting callers run the
 * base's draw check without naming the embedded field.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

[StructLayout(LayoutKind.Explicit, Size = 0x360)]
[GenerateInterop(false)]
[Inherits<CameraBase>]
public unsafe partial struct LowCutCamera
{
    [FieldOffset(0x0)] public CameraBase CameraBase;

    /// <summary>
    /// Asks the JIT to fold this wrapper into the caller; arguments and result pass through
    /// untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ShouldDrawGameObject(GameObject* gameObject, Vector3* sceneCameraPos, Vector3* lookAtVector)
        => CameraBase.ShouldDrawGameObject(gameObject, sceneCameraPos, lookAtVector);
}
