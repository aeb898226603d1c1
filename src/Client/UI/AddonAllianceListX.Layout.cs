using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;
using System.Runtime.InteropServices;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Inherits<AtkUnitBase>]
public unsafe partial struct AddonAllianceListX {
    /// <summary>
    /// 8 Allliance Members with index from 0 to 7
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray8<AllianceMemberStruct> _allianceMembers;

    /// <summary>
    /// 8 UI flags corresponding to Alliance Members
    /// </summary>
    [FieldOffset(0x410), FixedSizeArray] internal FixedSizeArray8<ushort> _uIFlags;

    /// <summary>
    /// 8 ClassJob icon IDs corresponding to Alliance Members
    /// </summary>
    [FieldOffset(0x420), FixedSizeArray] internal FixedSizeArray8<uint> _allianceClassJobIconIds;
}
