/*
 * Maps the FateReward window's native memory layout as a 0x588-byte explicit struct that is built
 * on AtkUnitBase.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.UI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x588)]
[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("FateReward")]
public unsafe partial struct AddonFateReward {
    /// <summary>
    /// Placed at offset 0x0, so a pointer to this struct and a pointer to its base window share one
    /// address.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
