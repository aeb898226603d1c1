/*
 * Describes the memory layout of the InventoryRetainer addon as a 776-byte struct that begins with
 * the shared AtkUnitBase, and holds a byte pattern used to locate its SetTab routine.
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
[Addon("InventoryRetainer")]
[StructLayout(LayoutKind.Explicit, Size = 776)]
public unsafe partial struct AddonInventoryRetainer
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    public static class Addresses
    {
        /// <summary>
        /// Each ?? in the pattern is a wildcard byte that matches any value.
        /// </summary>
        public static readonly Address SetTab = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonInventoryRetainer.SetTab", "E9 ?? ?? ?? ?? 83 FD 0A 75 D4 ?? ?? ?? ?? ?? ??", [1], [791933145510314217, 54389], [18446742974197924095, 65535], 0);
    }
}
