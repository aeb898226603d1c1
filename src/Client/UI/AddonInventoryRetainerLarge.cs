/*
 * Lays out the InventoryRetainerLarge addon as an 800-byte struct, 24 bytes larger than the plain
 * InventoryRetainer layout, starting with AtkUnitBase and carrying a byte pattern to find its own
 * SetTab routine.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime.Attributes;
using InteropGenerator.Runtime;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("InventoryRetainerLarge")]
[StructLayout(LayoutKind.Explicit, Size = 800)]
public unsafe partial struct AddonInventoryRetainerLarge
{
    /// <summary>
    /// Placing the base at offset zero lets a pointer to this addon be used as an AtkUnitBase
    /// pointer.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    public static class Addresses
    {
        public static readonly Address SetTab = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonInventoryRetainerLarge.SetTab", "E9 ?? ?? ?? ?? 33 D2 E8 ?? ?? ?? ?? 48 83 C4 48 ?? ?? ?? ?? ?? ?? ?? ??", [1], [16776527637001535721, 5243460211426983936, 0], [18446742974197924095, 18446744069414584320, 0], 0);
    }
}
