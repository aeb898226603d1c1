/*
 * Defines a 0x278-byte job HUD addon layout whose base AtkUnitBase sits at offset zero.
 */
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Addon Base Class
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x278)]
[GenerateInterop(true)]
[Inherits<AtkUnitBase>]
public partial struct AddonJobHud {
    /// <summary>
    /// Offset zero lets a pointer to this struct also be read as an AtkUnitBase pointer.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
