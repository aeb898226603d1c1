namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Addon("GcArmyExpedition")]
[StructLayout(LayoutKind.Explicit, Size = 0x300)]
public unsafe partial struct AddonGcArmyExpedition
{
}
