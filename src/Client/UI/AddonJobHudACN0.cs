using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.UI;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Interop.Generated;
using BRAVOMEXClientStructs.Attributes;
using InteropGenerator.Runtime;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x358)]
[GenerateInterop(false)]
[Inherits<AddonJobHud>]
[Addon("JobHudACN0")]
public partial struct AddonJobHudACN0 {
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    [GenerateInterop(false)]
    [StructLayout(LayoutKind.Explicit, Size = 0x60)]
    public partial struct AetherflowACNGauge {
        /// <summary>
        /// Three stacks start at offset 0 inside the 0x60-byte gauge, so each stack can take at
        /// most 0x20 bytes (0x60 / 3).
        /// </summary>
        [FieldOffset(0x00)]
        [FixedSizeArray<AetherflowACNStack>(3)]
        internal FixedSizeArray3<AetherflowACNStack> _aetherflowStacks;
    }

    [GenerateInterop(false)]
    [StructLayout(LayoutKind.Explicit, Size = 0x60)]
    public partial struct AetherflowACNGaugeSimple {
        /// <summary>
        /// Same three-slot layout as the full gauge, using the simple stack type within the same
        /// 0x60 bytes.
        /// </summary>
        [FieldOffset(0x00)]
        [FixedSizeArray<AetherflowACNStackSimple>(3)]
        internal FixedSizeArray3<AetherflowACNStackSimple> _aetherflowStacks;
    }

    /// <summary>
    /// One aetherflow stack of the gauge; the addon reads none of its fields.
    /// </summary>
    public struct AetherflowACNStack;

    /// <summary>
    /// One aetherflow stack of the simple gauge; the addon reads none of its fields.
    /// </summary>
    public struct AetherflowACNStackSimple;
}
