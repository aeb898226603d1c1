/*
 * Overlays the native memory layout of the InventoryEvent addon window, giving named access to its
 * node pointers, five tab radio buttons and selected tab index, and exposes SetTab, which calls a
 * native function whose address comes from the pattern held in Addresses.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("InventoryEvent")]
[StructLayout(LayoutKind.Explicit, Size = 0x328)]
public unsafe partial struct AddonInventoryEvent {
    /// <summary>
    /// At offset 0, so a pointer to this struct doubles as a pointer to its AtkUnitBase.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Five ulongs span 0x240 up to 0x268, where the first node pointer starts.
    /// </summary>
    [FieldOffset(0x240)] public fixed ulong Unk240[5];
    [FieldOffset(0x268)] public void* AtkTextNode268;
    [FieldOffset(0x270)] public void* AtkTextNode270;
    [FieldOffset(0x278)] public void* ComponentTextNode278;
    [FieldOffset(0x280)] public void* ImageNode280;
    [FieldOffset(0x288)] public void* UnkNode288;
    [FieldOffset(0x290)] public AtkResNode* SomethingRight;
    [FieldOffset(0x298)] public void* UnkNode298;
    [FieldOffset(0x2A0)] public void* UnkNode2A0;
    [FieldOffset(0x2A8)] public void* UnkNode2A8;
    [FieldOffset(0x2B0)] public void* UnkNode2B0;
    [FieldOffset(0x2B8)] public fixed byte Padding2B8[8];
    [FieldOffset(0x2C0)] public void* UnkNode2C0;
    /// <summary>
    /// Shares offset 0x2C0 with UnkNode2C0: five 8-byte pointers fill 0x2C0 to 0x2E8, so UnkNode2C0
    /// reads the same value as the first button.
    /// </summary>
    [FieldOffset(0x2C0), FixedSizeArray] internal FixedSizeArray5<Pointer<AtkComponentRadioButton>> _buttons;
    [FieldOffset(0x2E8)] public fixed byte ButtonCollisionTextNodes[8 * 5];
    [FieldOffset(0x310)] public ulong Unk310;
    [FieldOffset(0x318)] public fixed byte StringArray[8];
    [FieldOffset(0x320)] public int SelectedTab;
    [FieldOffset(0x324)] public byte Unk324;
    [FieldOffset(0x325)] public byte Unk325;

    /// <summary>Open a tab</summary>
    [MemberFunction("E8 ?? ?? ?? ?? EB 09 83 FF 01 ?? ?? ?? ?? ?? ??")]
    public partial void SetTab(int tab, bool force);

    public static class Addresses
    {
        public static readonly Address SetTab = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonInventoryEvent.SetTab", "E8 ?? ?? ?? ?? EB 09 83 FF 01 ?? ?? ?? ?? ?? ??", [1], [9442336478991483112, 511], [18446742974197924095, 65535], 0);
    }

    /// <summary>
    /// Hands native code the address of this instance, so call it on the struct in place in native
    /// memory, not on a copy.
    /// </summary>
    public partial void SetTab(int tab, bool force) => ((delegate* unmanaged<AddonInventoryEvent*, int, bool, void>)Addresses.SetTab.Value)((AddonInventoryEvent*)Unsafe.AsPointer(ref this), tab, force);
}
