using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;
using System.Runtime.InteropServices;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
[StructLayout(LayoutKind.Explicit, Size = 2248)]
[Addon("Alliance48")]
[GenerateInterop]
[Inherits<AtkUnitBase>]
public unsafe partial struct AddonAlliance48 {
    /// <summary>
    /// The base window sits at offset 0, so this addon can be used as an AtkUnitBase. Five 336-byte
    /// sub-windows starting at 0x238 end exactly at the 2248-byte size (568 + 1680).
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// 5 Alliance sub-windows with index from 0 to 4
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray5<Alliance48Struct> _alliances;

    [UnscopedRef] public Span<Alliance48Struct> Alliances => _alliances;

    [StructLayout(LayoutKind.Explicit, Size = 336)]
    [GenerateInterop]
    public partial struct Alliance48Struct {
        /// <summary>
        /// All eight member slots of one sub-window sit inside its 336 bytes.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray8<Alliance48MemberStruct> _members;

        [UnscopedRef] public Span<Alliance48MemberStruct> Members => _members;
    }

    /// <summary>
    /// One member slot of a sub-window; the addon reads none of its fields.
    /// </summary>
    public struct Alliance48MemberStruct;
}
