/*
 * Lays out the JobHudSMN1 addon as one 0x510-byte struct whose only declared member is the
 * embedded AddonJobHud.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop, Addon("JobHudSMN1")]
[StructLayout(LayoutKind.Explicit, Size = 0x510)]
public unsafe partial struct AddonJobHudSMN1 {
    /// <summary>
    /// The job HUD sits at offset 0x0, so a pointer to this struct is also a pointer to the
    /// embedded AddonJobHud.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;
}
