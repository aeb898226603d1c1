namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Addon("GcArmyCapture")]
[StructLayout(LayoutKind.Explicit, Size = 0x280)]
public unsafe partial struct AddonGcArmyCapture
{
}
