using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;
using System.Runtime.InteropServices;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 1144)]
[Addon("_AllianceList1", "_AllianceList2")]
[GenerateInterop]
[Inherits<AtkUnitBase>]
public unsafe partial struct AddonAllianceListX {
    /// <summary>
    /// The base window sits at offset 0. Index i of the member, flag and icon arrays refers to the
    /// same member. The eight 2-byte flags end at 0x420, where the icons begin. The eight 4-byte
    /// icons end at 0x440, inside the 1144-byte size.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// 8 Allliance Members with index from 0 to 7
    /// </summary>
    [FieldOffset(0x10), FixedSizeArray] internal FixedSizeArray8<AllianceMemberStruct> _allianceMembers;

    /// <summary>
    /// 8 UI flags corresponding to Alliance Members
    /// </summary>
    [FieldOffset(0x410), FixedSizeArray] internal FixedSizeArray8<ushort> _uIFlags;

    /// <summary>
    /// 8 ClassJob icon IDs corresponding to Alliance Members
    /// </summary>
    [FieldOffset(0x420), FixedSizeArray] internal FixedSizeArray8<uint> _allianceClassJobIconIds;
}
