/*
 * Exposes the base window type's static global UI scale on this struct, so no instance is needed.
 */
using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

public unsafe partial struct AddonSatisfactionSupply {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }
}
