using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x240)]
[Addon("GSInfoCardDeck")]
public unsafe partial struct AddonGSInfoCardDeck
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
