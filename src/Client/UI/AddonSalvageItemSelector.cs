/*
 * Maps the memory layout of the SalvageItemSelector addon: its AtkUnitBase comes first, then
 * pointers to its two radio buttons, a text node and a list, then a fixed array of 140 items.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("SalvageItemSelector")]
[GenerateInterop]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 0x1D10)]
public unsafe partial struct AddonSalvageItemSelector {
    /// <summary>
    /// Placed at offset 0, so a pointer to this struct also points at its AtkUnitBase, matching the
    /// Inherits attribute.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    [FieldOffset(0x318)] public AtkComponentRadioButton* ArmoryGearSetsButton;
    [FieldOffset(0x320)] public AtkComponentRadioButton* EquippedGearButton;
    [FieldOffset(0x328)] public AtkTextNode* Prompt;
    /// <summary>
    /// Shares offset 0x328 with Prompt, so both names read the same text node pointer, and writing
    /// either one changes the other.
    /// </summary>
    [FieldOffset(0x328)] public AtkTextNode* ListHeaderText;
    [FieldOffset(0x330)] public AtkComponentList* ItemList;

    /// <summary>
    /// Starts right after ItemList's eight-byte pointer and holds 140 SalvageItem entries.
    /// </summary>
    [FieldOffset(0x338), FixedSizeArray] internal FixedSizeArray140<SalvageItem> _items;

    /// <summary>
    /// One salvageable item of the list; its fields are not read here.
    /// </summary>
    public struct SalvageItem;
}
