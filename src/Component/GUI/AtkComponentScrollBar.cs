using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Memory;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

[GenerateInterop]
[VirtualTable("48 8D 05 ?? ?? ?? ?? 48 89 51 08 48 89 01 48 8B C1 48 89 51 10 48 89 51 18 48 89 51 20 48 89 51 28 48 89 51 30 48 89 51 38 48 89 51 40 89 51 48 48 89 51 50 48 89 51 58 48 89 51 60 48 89 51 68 89 51 70 48 89 51 78 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 66 89 91 ?? ?? ?? ?? 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 88 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ??", 3, 20)]
[StructLayout(LayoutKind.Explicit, Size = 0x140)]
public unsafe partial struct AtkComponentScrollBar : ICreatable {
    /// <summary>
    /// Casts the address found through the VirtualTable pattern to the generated table type. The
    /// pattern and its two numeric arguments decide which address that is, so change them together.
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
    /// The long tail of this pattern repeats the VirtualTable pattern on this struct byte for byte,
    /// so an edit to one usually needs the same edit in the other. Each ?? matches any byte, and
    /// the fixed bytes must match exactly.
    /// </summary>
    [MemberFunction("33 D2 C7 81 ?? ?? ?? ?? ?? ?? ?? ?? 48 8D 05 ?? ?? ?? ?? 48 89 51 08 48 89 01 48 8B C1 48 89 51 10 48 89 51 18 48 89 51 20 48 89 51 28 48 89 51 30 48 89 51 38 48 89 51 40 89 51 48 48 89 51 50 48 89 51 58 48 89 51 60 48 89 51 68 89 51 70 48 89 51 78 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 66 89 91 ?? ?? ?? ?? 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 88 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? 48 89 91 ?? ?? ?? ?? ?? ?? ?? ?? ?? ?? ??")]
    public partial void Ctor();

    /// <summary>
    /// The scroll bar has no button layer, so each forwarder calls AtkComponentBase directly on
    /// this struct's memory. AggressiveInlining asks the JIT to drop the extra call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => AtkComponentBase.GetComponentType();

    /// <summary>
    /// GetNodeById and GetResNodeById each go to the AtkComponentBase method of the same name, so
    /// the two stay separate here.
    /// </summary>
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

    /// <summary>
    /// The other component's pointer goes straight to the base, with no check in this struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => AtkComponentBase.CopyCursorNavigationInfoFrom(component);

    /// <summary>
    /// Omitting stopFlags passes AtkCursorNavigationStopFlag.None to the base.
    /// </summary>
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
}
