/*
 * Wraps a game UI radio button that is laid over a button component at offset 0, so its state and
 * behaviour come from that button. Node lookups and cursor-navigation calls pass down two levels,
 * through the button to the button's base component. Text and checked-state calls stop at the
 * button level. Ctor is the only native call made in this type, through the address held in
 * Addresses.Ctor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Memory;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

[GenerateInterop(true)]
[StructLayout(LayoutKind.Explicit, Size = 0xF8)]
public unsafe partial struct AtkComponentRadioButton : ICreatable {
    /// <summary>
    /// Because this field sits at offset 0, a pointer to the radio button is also a valid pointer
    /// to its button. No other field is declared in the 0xF8-byte (248) layout.
    /// </summary>
    [FieldOffset(0x0)] public AtkComponentButton AtkComponentButton;

    /// <summary>
    /// Uses the same storage as IsChecked below: both read and write the button's IsChecked, so a
    /// value set through one is seen through the other.
    /// </summary>
    public bool IsSelected
    {
        get => AtkComponentButton.IsChecked;
        set => AtkComponentButton.IsChecked = value;
    }

    /// <summary>
    /// The body is given further down. The address entry repeats this signature text with five
    /// extra wildcard bytes at the end.
    /// </summary>
    [MemberFunction("40 53 48 83 EC 20 48 8B D9 E8 ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? 48 89 03 33 C0 89 83 ?? ?? ?? ?? 48 8B C3")]
    public partial void Ctor();

    /// <summary>
    /// Each inlined forwarder from here to the node lookups passes straight through the button to
    /// its base component's method of the same name. Results, including what comes back for an
    /// unknown id, are whatever that method returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => AtkComponentButton.AtkComponentBase.GetComponentType();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentById(uint id) => AtkComponentButton.AtkComponentBase.GetComponentById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetImageNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetTextNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentListItemRenderer* GetComponentItemRendererById(uint id) => AtkComponentButton.AtkComponentBase.GetComponentItemRendererById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUldAsset* GetUldAssetByImageNodeId(uint id) => AtkComponentButton.AtkComponentBase.GetUldAssetByImageNodeId(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsOwnerNodeAncestorOf(AtkResNode* node) => AtkComponentButton.AtkComponentBase.IsOwnerNodeAncestorOf(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => AtkComponentButton.AtkComponentBase.CopyCursorNavigationInfoFrom(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationInfo(AtkCursorNavigationInfo* cursorNavigationInfo, AtkCursorNavigationStopFlag stopFlags = AtkCursorNavigationStopFlag.None) => AtkComponentButton.AtkComponentBase.SetCursorNavigationInfo(cursorNavigationInfo, stopFlags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ClearCursorNavigationInfo(bool clearStopFlags) => AtkComponentButton.AtkComponentBase.ClearCursorNavigationInfo(clearStopFlags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationIndex(AtkCursorNavigationDirection direction, byte index) => AtkComponentButton.AtkComponentBase.SetCursorNavigationIndex(direction, index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCursorNavigationStopFlag GetCursorNavigationStopFlags() => AtkComponentButton.AtkComponentBase.GetCursorNavigationStopFlags();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetAtkResNodeById(uint id) => AtkComponentButton.AtkComponentBase.SetAtkResNodeById(id);

    /// <summary>
    /// SetText and SetChecked stop at the button rather than at its base component. The two other
    /// SetText overloads below do the same, for string and byte-span input.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(CStringPointer text) => AtkComponentButton.SetText(text);

    /// <summary>
    /// Calls the button's SetChecked method instead of writing IsChecked directly, as the
    /// IsSelected and IsChecked setters do.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetChecked(bool isChecked) => AtkComponentButton.SetChecked(isChecked);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetResNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetResNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkNineGridNode* GetNineGridNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetNineGridNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCounterNode* GetCounterNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetCounterNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCollisionNode* GetCollisionNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetCollisionNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkClippingMaskNode* GetClippingMaskNodeById(uint id) => AtkComponentButton.AtkComponentBase.GetClippingMaskNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(string str) => AtkComponentButton.SetText(str);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetText(ReadOnlySpan<byte> str) => AtkComponentButton.SetText(str);

    /// <summary>
    /// Returns true if the underlying button is enabled.
    /// </summary>
    public bool IsEnabled => AtkComponentButton.IsEnabled;

    /// <summary>
    /// Returns true if this radio button is checked.
    /// </summary>
    public bool IsChecked
    {
        get => AtkComponentButton.IsChecked;
        set => AtkComponentButton.IsChecked = value;
    }

    /// <summary>
    /// Casts the stored address to an unmanaged function pointer that takes one radio-button
    /// pointer, then calls it with this instance's own address. Unsafe.AsPointer does not pin, so
    /// the pointer stays valid only while the struct sits in memory that cannot move, such as
    /// unmanaged memory.
    /// </summary>
    public partial void Ctor() => ((delegate* unmanaged<AtkComponentRadioButton*, void>)Addresses.Ctor.Value)((AtkComponentRadioButton*)Unsafe.AsPointer(ref this));

    /// <summary>
    /// Holds the native address entries read by the partial method body above.
    /// </summary>
    public static class Addresses
    {
        /// <summary>
        /// The entry is built from the member's full name and its signature text, and the numeric
        /// arrays are passed as they stand. Ctor reads the result through Value each time it is
        /// called.
        /// </summary>
        public static readonly Address Ctor = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentRadioButton.Ctor", "40 53 48 83 EC 20 48 8B D9 E8 ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? 48 89 03 33 C0 89 83 ?? ?? ?? ?? 48 8B C3 ?? ?? ?? ?? ??", [], [10036307969782076224, 10180386957671065817, 254814018760343557, 2206842931, 12815176], [18446744073709551615, 18446462598732906495, 18446742974197924095, 4294967295, 16777215], 0);
    }
}
