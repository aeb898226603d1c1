/*
 * Maps the ReconstructionBox addon's native layout: the base unit at offset zero, then ten inline
 * donation-info entries.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("ReconstructionBox")]
[StructLayout(LayoutKind.Explicit, Size = 0x458)]
public unsafe partial struct AddonReconstructionBox
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    /// <summary>
    /// All ten entries are stored inline from 0x380 rather than behind pointers, so indexing reads
    /// straight from the addon's memory.
    /// </summary>
    [FieldOffset(0x380), FixedSizeArray] public FixedSizeArray10<AddonItemDonationInfo> _donationInfos;
}
