using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Attributes;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x2A0)]
[Addon("CursorAddon")]
public unsafe partial struct AddonCursor {
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
