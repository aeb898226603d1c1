using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("JobHudGFF0")]
[GenerateInterop(isInherited: false)]
[Inherits<AddonJobHud>]
[StructLayout(LayoutKind.Explicit, Size = 0x2D8)]
public unsafe partial struct AddonJobHudGFF0
{
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;
}
