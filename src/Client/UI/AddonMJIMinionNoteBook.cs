using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x648)]
[Addon("MJIMinionNoteBook")]
public unsafe partial struct AddonMJIMinionNoteBook
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
