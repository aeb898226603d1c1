using BRAVOMEXClientStructs.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x2C0)]
[Addon("SelectOk")]
public partial struct AddonSelectOk
{
}
