namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x2C0)]
public partial struct AddonSelectIconString
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
