/*
 * Overlays the native memory layout of the InventoryExpansion addon window with named pointers to
 * its text, image and resource nodes, five tab radio buttons, inline button collision nodes and
 * the selected tab index. SetTab calls a native function whose address comes from the pattern in
 * Addresses, handing it a pointer to this instance.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("InventoryExpansion")]
[StructLayout(LayoutKind.Explicit, Size = 0x348)]
public unsafe partial struct AddonInventoryExpansion {
    /// <summary>
    /// Placed at offset 0 so a pointer to this struct can be treated as a pointer to its
    /// AtkUnitBase.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    [FieldOffset(0x260)] public fixed ulong Unk260[5];
    [FieldOffset(0x288)] public AtkTextNode* AtkTextNode288;
    [FieldOffset(0x290)] public AtkTextNode* AtkTextNode290;
    [FieldOffset(0x298)] public AtkComponentTextNode* ComponentTextNode298;
    [FieldOffset(0x2A0)] public AtkImageNode* ImageNode2A0;
    [FieldOffset(0x2A8)] public void* UnkNode2A8;
    [FieldOffset(0x2B0)] public AtkResNode* SomethingRight;
    [FieldOffset(0x2B8)] public void* UnkNode2B8;
    [FieldOffset(0x2C0)] public AtkTextNode* AtkTextNode2C0;
    [FieldOffset(0x2C8)] public AtkTextNode* AtkTextNode2C8;
    [FieldOffset(0x2D0)] public void* UnkNode2D0;
    /// <summary>
    /// The five radio buttons are consecutive 8-byte pointers from 0x2E8 to 0x308; the 0x2D8 to
    /// 0x2E8 range before them is unnamed.
    /// </summary>
    [FieldOffset(0x2E8)] public AtkComponentRadioButton* RadioButton0;
    [FieldOffset(0x2F0)] public AtkComponentRadioButton* RadioButton1;
    [FieldOffset(0x2F8)] public AtkComponentRadioButton* RadioButton2;
    [FieldOffset(0x300)] public AtkComponentRadioButton* RadioButton3;
    [FieldOffset(0x308)] public AtkComponentRadioButton* RadioButton4;
    /// <summary>
    /// Collision nodes are embedded AtkResNode values, not pointers, placed 0x38 apart from 0x310
    /// to 0x3F0.
    /// </summary>
    [FieldOffset(0x310)] public AtkResNode ButtonCollisionNode0;
    [FieldOffset(0x348)] public AtkResNode ButtonCollisionNode1;
    [FieldOffset(0x380)] public AtkResNode ButtonCollisionNode2;
    [FieldOffset(0x3B8)] public AtkResNode ButtonCollisionNode3;
    [FieldOffset(0x3F0)] public AtkResNode ButtonCollisionNode4;

    [FieldOffset(0x438)] public AtkTextNode* AtkTextNode328;
    [FieldOffset(0x448)] public int SelectedTab;
    [FieldOffset(0x44C)] public byte Unk324;
    [FieldOffset(0x44D)] public byte Unk325;

    /// <summary>Open a tab</summary>
    [MemberFunction("E8 ?? ?? ?? ?? BB ?? ?? ?? ?? 83 EB 01 ?? ?? ??")]
    public partial void SetTab(int tab, bool force);

    public static class Addresses
    {
        public static readonly Address SetTab = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonInventoryExpansion.SetTab", "E8 ?? ?? ?? ?? BB ?? ?? ?? ?? 83 EB 01 ?? ?? ??", [1], [205608674394344, 8246198272], [280375465083135, 1099511562240], 0);
    }

    /// <summary>
    /// Passes Unsafe.AsPointer of this instance, so call it on the struct where it lives in native
    /// memory, not on a copy.
    /// </summary>
    public partial void SetTab(int tab, bool force) => ((delegate* unmanaged<AddonInventoryExpansion*, int, bool, void>)Addresses.SetTab.Value)((AddonInventoryExpansion*)Unsafe.AsPointer(ref this), tab, force);
}
