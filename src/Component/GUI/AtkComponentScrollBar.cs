/*
 * Wraps the game's scroll bar component, which keeps its base component at offset 0 inside a
 * 0x140-byte (320) layout. Scroll position, content node and the two fade nodes are set through
 * native functions. Each partial method takes the address from its Addresses entry, casts it to an
 * unmanaged function pointer whose types must match the native signature, and passes this
 * instance's pointer from This as the first argument. Node lookups and cursor navigation forward
 * to the base component. The static virtual table pointer comes from its own address entry and is
 * typed as a 20-slot table that begins with the base component's slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Memory;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

[GenerateInterop]
[VirtualTable("48 8D 05 ?? ?? ?? ?? 48 89 51 08 48 89 01 48 8B C1 48 89 51 10 48 89 51 18 48 89 51 20 48 89 51 28 48 89 51 30 48 89 51 38 48 89 51 40 89 51 48 48 89 51 50 48 89 51 58 48 89 51 60 48 89 51 68 89 51 70 48 89 51 78 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 66 89 91 ?? ?? ?? ?? 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 88 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ??", 3, 20)]
[StructLayout(LayoutKind.Explicit, Size = 0x140)]
public unsafe partial struct AtkComponentScrollBar : ICreatable {
    /// <summary>
    /// Because this field sits at offset 0, a scroll bar pointer can stand in for a base component
    /// pointer. Methods that take AtkComponentBase* accept the address of this field.
    /// </summary>
    [FieldOffset(0x0)] public AtkComponentBase AtkComponentBase;

    /// <summary>
    /// Recomputed on every read from Addresses.StaticVirtualTable, so nothing is cached on the
    /// instance. The 3 and 20 in the VirtualTable attribute match the [3] in that address entry and
    /// the twenty slots of the table type.
    /// </summary>
    public static AtkComponentScrollBarVirtualTable* StaticVirtualTablePointer => (AtkComponentScrollBarVirtualTable*)Addresses.StaticVirtualTable.Value;

    /// <summary>
    /// Sets the scroll position.
    /// </summary>
    /// <param name="position">The position at which the scroll bar should be.</param>
    [MemberFunction("E8 ?? ?? ?? ?? 44 38 6E ?? ?? ?? ?? ?? ?? ?? ??")]
    public partial bool SetScrollPosition(float position);

    /// <summary>
    /// Sets the content node.
    /// </summary>
    /// <param name="contentNode">The content node to be set.</param>
    [MemberFunction("E8 ?? ?? ?? ?? 49 8B 45 ?? 32 C9 ?? ?? ?? ?? ??")]
    public partial void SetContentNode(AtkResNode* contentNode);

    /// <summary>
    /// Sets the node to fade at the top.
    /// </summary>
    /// <param name="node">The node to be used for fading.</param>
    [MemberFunction("E8 ?? ?? ?? ?? 49 8B 9E ?? ?? ?? ?? 41 8D 57 ??")]
    public partial void SetFadeTopNode(AtkResNode* node);

    /// <summary>
    /// Sets the node to fade at the bottom.
    /// </summary>
    /// <param name="node">The node to be used for fading.</param>
    [MemberFunction("E8 ?? ?? ?? ?? 48 8D 44 24 ?? 4C 89 78 ?? ?? ??")]
    public partial void SetFadeBottomNode(AtkResNode* node);

    /// <summary>
    /// After its first twelve bytes, this signature runs on with the same text as the virtual
    /// table's signature. Its address entry has an empty list where the virtual table entry has
    /// [3].
    /// </summary>
    [MemberFunction("33 D2 C7 81 ?? ?? ?? ?? ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? 48 89 51 08 48 89 01 48 8B C1 48 89 51 10 48 89 51 18 48 89 51 20 48 89 51 28 48 89 51 30 48 89 51 38 48 89 51 40 89 51 48 48 89 51 50 48 89 51 58 48 89 51 60 48 89 51 68 89 51 70 48 89 51 78 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 66 89 91 ?? ?? ?? ?? 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 88 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??")]
    public partial void Ctor();

    /// <summary>
    /// Every inlined forwarder from here to GetClippingMaskNodeById calls the base component's
    /// method of the same name with the same arguments. Results and failure cases are whatever that
    /// method gives.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => AtkComponentBase.GetComponentType();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint id) => AtkComponentBase.GetNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentById(uint id) => AtkComponentBase.GetComponentById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint id) => AtkComponentBase.GetImageNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint id) => AtkComponentBase.GetTextNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentListItemRenderer* GetComponentItemRendererById(uint id) => AtkComponentBase.GetComponentItemRendererById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUldAsset* GetUldAssetByImageNodeId(uint id) => AtkComponentBase.GetUldAssetByImageNodeId(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsOwnerNodeAncestorOf(AtkResNode* node) => AtkComponentBase.IsOwnerNodeAncestorOf(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => AtkComponentBase.CopyCursorNavigationInfoFrom(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationInfo(AtkCursorNavigationInfo* cursorNavigationInfo, AtkCursorNavigationStopFlag stopFlags = AtkCursorNavigationStopFlag.None) => AtkComponentBase.SetCursorNavigationInfo(cursorNavigationInfo, stopFlags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ClearCursorNavigationInfo(bool clearStopFlags) => AtkComponentBase.ClearCursorNavigationInfo(clearStopFlags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationIndex(AtkCursorNavigationDirection direction, byte index) => AtkComponentBase.SetCursorNavigationIndex(direction, index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCursorNavigationStopFlag GetCursorNavigationStopFlags() => AtkComponentBase.GetCursorNavigationStopFlags();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetAtkResNodeById(uint id) => AtkComponentBase.SetAtkResNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetResNodeById(uint id) => AtkComponentBase.GetResNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkNineGridNode* GetNineGridNodeById(uint id) => AtkComponentBase.GetNineGridNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCounterNode* GetCounterNodeById(uint id) => AtkComponentBase.GetCounterNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCollisionNode* GetCollisionNodeById(uint id) => AtkComponentBase.GetCollisionNodeById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkClippingMaskNode* GetClippingMaskNodeById(uint id) => AtkComponentBase.GetClippingMaskNodeById(id);

    /// <summary>
    /// Supplies this instance's address to each native call below. Unsafe.AsPointer does not pin,
    /// so the pointer holds only while the struct stays in memory that cannot move, such as
    /// unmanaged memory.
    /// </summary>
    private AtkComponentScrollBar* This => (AtkComponentScrollBar*)Unsafe.AsPointer(ref this);

    /// <summary>
    /// The cast fixes the native signature as (scroll bar, float) returning bool, and the bool
    /// comes straight from the native function. No range check is made here, so any float,
    /// including negatives or NaN, is passed on unchanged.
    /// </summary>
    public partial bool SetScrollPosition(float position) => ((delegate* unmanaged<AtkComponentScrollBar*, float, bool>)Addresses.SetScrollPosition.Value)(This, position);

    /// <summary>
    /// The node pointer is passed without a null check, so what happens on null is left to the
    /// native function.
    /// </summary>
    public partial void SetContentNode(AtkResNode* contentNode) => ((delegate* unmanaged<AtkComponentScrollBar*, AtkResNode*, void>)Addresses.SetContentNode.Value)(This, contentNode);

    /// <summary>
    /// Has the same shape as SetContentNode: (scroll bar, node) with no result. The top and bottom
    /// fade setters differ only in which address entry they call.
    /// </summary>
    public partial void SetFadeTopNode(AtkResNode* node) => ((delegate* unmanaged<AtkComponentScrollBar*, AtkResNode*, void>)Addresses.SetFadeTopNode.Value)(This, node);

    public partial void SetFadeBottomNode(AtkResNode* node) => ((delegate* unmanaged<AtkComponentScrollBar*, AtkResNode*, void>)Addresses.SetFadeBottomNode.Value)(This, node);

    /// <summary>
    /// Runs the native constructor over this instance's memory. No managed code in this type
    /// initialises the 0x140 bytes, so the memory must already be allocated at full size before the
    /// call.
    /// </summary>
    public partial void Ctor() => ((delegate* unmanaged<AtkComponentScrollBar*, void>)Addresses.Ctor.Value)(This);

    /// <summary>
    /// Holds one entry per native member plus one for the virtual table. Each partial body and
    /// StaticVirtualTablePointer read their entry's Value on every call.
    /// </summary>
    public static class Addresses
    {
        /// <summary>
        /// The four setter entries share one layout: the full member name, a short signature that
        /// ends in wildcards, the list [1], and two-element numeric arrays passed as they stand.
        /// </summary>
        public static readonly Address SetScrollPosition = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentScrollBar.SetScrollPosition", "E8 ?? ?? ?? ?? 44 38 6E ?? ?? ?? ?? ?? ?? ?? ??", [1], [7942172709658558696, 0], [18446742974197924095, 0], 0);
        public static readonly Address SetContentNode = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentScrollBar.SetContentNode", "E8 ?? ?? ?? ?? 49 8B 45 ?? 32 C9 ?? ?? ?? ?? ??", [1], [5011179274728636648, 13185536], [18446742974197924095, 16776960], 0);
        public static readonly Address SetFadeTopNode = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentScrollBar.SetFadeTopNode", "E8 ?? ?? ?? ?? 49 8B 9E ?? ?? ?? ?? 41 8D 57 ??", [1], [11424305144104222952, 24643633286217728], [18446742974197924095, 72057589742960640], 0);
        public static readonly Address SetFadeBottomNode = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentScrollBar.SetFadeBottomNode", "E8 ?? ?? ?? ?? 48 8D 44 24 ?? 4C 89 78 ?? ?? ??", [1], [4939683531132502248, 517699534884], [18446742974197924095, 1099511562495], 0);
        /// <summary>
        /// Like the radio button's Ctor entry, this one has an empty list, while the four setters
        /// use [1].
        /// </summary>
        public static readonly Address Ctor = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentScrollBar.Ctor", "33 D2 C7 81 ?? ?? ?? ?? ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? 48 89 51 08 48 89 01 48 8B C1 48 89 51 10 48 89 51 18 48 89 51 20 48 89 51 28 48 89 51 30 48 89 51 38 48 89 51 40 89 51 48 48 89 51 50 48 89 51 58 48 89 51 60 48 89 51 68 89 51 70 48 89 51 78 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 66 89 91 ?? ?? ?? ?? 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 88 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??", [], [2177356339, 1562715260715008, 5190488220604825600, 5875307184984162697, 5875306458165889040, 5875306526885365792, 5875306595604842544, 5787557939691751744, 6940479444567034184, 5219761618724948296, 160018812391817, 625073455104, 2441700864, 9892156581519331721, 10486992372146110609, 40964813953695744, 625051959296, 2441693184, 5188146770740349256, 9892156581519331721, 10486992372146110609, 40964813953695744, 160018804506624, 625073455104, 0], [4294967295, 72057589742960640, 18446744073692774400, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 281474976710655, 1099511562240, 4294967040, 18446462598732906495, 18446742974197924095, 72057589742960640, 1099494850560, 4294967040, 18374686479688400895, 18446462598732906495, 18446742974197924095, 72057589742960640, 281474959933440, 1099511562240, 0], 0);
        /// <summary>
        /// Its list [3] matches the first number in the VirtualTable attribute on
        /// AtkComponentScrollBar. StaticVirtualTablePointer reads this entry.
        /// </summary>
        public static readonly Address StaticVirtualTable = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentScrollBar.StaticVirtualTable", "48 8D 05 ?? ?? ?? ?? 48 89 51 08 48 89 01 48 8B C1 48 89 51 10 48 89 51 18 48 89 51 20 48 89 51 28 48 89 51 30 48 89 51 38 48 89 51 40 89 51 48 48 89 51 50 48 89 51 58 48 89 51 60 48 89 51 68 89 51 70 48 89 51 78 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 66 89 91 ?? ?? ?? ?? 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 88 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? ?? ??", [3], [5188146770731175240, 10036273458725802377, 5875306423806150849, 5875306492525627416, 5875306561245104168, 5211097153183238200, 6364018692129392968, 7516940197004675400, 5222013418003779977, 9892156581519331721, 10487025357494943889, 160017596547072, 625073455104, 2441693184, 9799832789167737160, 10486992372146110609, 40964813953695744, 160018804506624, 625073455104, 2441693184, 5188146770740349256, 37257], [18374686479688400895, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446744073709551615, 18446462598732906495, 18446742974197924095, 281470681743360, 1099511562240, 4294967040, 18374686479688400895, 18446742974197924095, 72057589742960640, 281474959933440, 1099511562240, 4294967040, 18374686479688400895, 65535], 0);
    }
}

/// <summary>
/// The game's static virtual table of AtkComponentScrollBar, 20 slots; it begins with the base
/// component's slots. The game fills the slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0xA0)]
public unsafe struct AtkComponentScrollBarVirtualTable
{
    /// <summary>
    /// Placed at offset 0, so the first slots are the base component's. The scroll bar's own slots
    /// follow, up to 0xA0 bytes: 160 bytes is twenty 8-byte slots, the 20 in the VirtualTable
    /// attribute.
    /// </summary>
    [FieldOffset(0x0)] public AtkComponentBaseVirtualTable AtkComponentBaseVirtualTable;
}
