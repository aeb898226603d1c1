/*
 * Maps the FieldMarker window's native memory layout as a 0x5B0-byte explicit struct: an
 * AtkUnitBase at the start, then eight marker entries from offset 0x588.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.UI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x5B0)]
[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("FieldMarker")]
public unsafe partial struct AddonFieldMarker {
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// The array starts at 0x588 and the struct ends at 0x5B0, which leaves 0x28 bytes for all
    /// eight entries.
    /// </summary>
    [FieldOffset(0x588), FixedSizeArray] public FixedSizeArray8<AddonFieldMarkerInfo> _fieldMarkerInfo;

    /// <summary>
    /// One marker's entry of the window; the addon reads none of its fields.
    /// </summary>
    public struct AddonFieldMarkerInfo;
}
