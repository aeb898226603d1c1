using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x248)]
[Addon("GrandCompanySupplyReward")]
public unsafe partial struct AddonGrandCompanySupplyReward
{
}
