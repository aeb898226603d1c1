using System.Runtime.CompilerServices;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

[GenerateInterop]
[InherentVirtual]
[StructLayout(LayoutKind.Explicit, Size = 0xD8)]
public partial struct AtkComponentMultipurpose
{
    [FieldOffset(0x0)] public AtkComponentBase AtkComponentBase;

    /// <inheritdoc cref="AtkUldManager.GetComponentType"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => AtkComponentBase.GetComponentType();

    /// <inheritdoc cref="AtkUldManager.GetNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetNodeById(uint id) => AtkComponentBase.GetNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentById(uint id) => AtkComponentBase.GetComponentById(id);

    /// <inheritdoc cref="AtkUldManager.GetImageNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint id) => AtkComponentBase.GetImageNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetTextNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint id) => AtkComponentBase.GetTextNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetComponentItemRendererById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentListItemRenderer* GetComponentItemRendererById(uint id) => AtkComponentBase.GetComponentItemRendererById(id);

    /// <inheritdoc cref="AtkUldManager.GetUldAssetByImageNodeId"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkUldAsset* GetUldAssetByImageNodeId(uint id) => AtkComponentBase.GetUldAssetByImageNodeId(id);

    /// <inheritdoc cref="AtkUldManager.IsOwnerNodeAncestorOf"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool IsOwnerNodeAncestorOf(AtkResNode* node) => AtkComponentBase.IsOwnerNodeAncestorOf(node);

    /// <inheritdoc cref="AtkUldManager.CopyCursorNavigationInfoFrom"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => AtkComponentBase.CopyCursorNavigationInfoFrom(component);

    /// <inheritdoc cref="AtkUldManager.SetCursorNavigationInfo"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetCursorNavigationInfo(AtkCursorNavigationInfo* cursorNavigationInfo, AtkCursorNavigationStopFlag stopFlags = AtkCursorNavigationStopFlag.None) =>
        AtkComponentBase.SetCursorNavigationInfo(cursorNavigationInfo, stopFlags);

    /// <inheritdoc cref="AtkUldManager.ClearCursorNavigationInfo"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ClearCursorNavigationInfo(bool clearStopFlags) => AtkComponentBase.ClearCursorNavigationInfo(clearStopFlags);

    /// <inheritdoc cref="AtkUldManager.SetCursorNavigationIndex"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationIndex(AtkCursorNavigationDirection direction, byte index) => AtkComponentBase.SetCursorNavigationIndex(direction, index);

    /// <inheritdoc cref="AtkUldManager.GetCursorNavigationStopFlags"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCursorNavigationStopFlag GetCursorNavigationStopFlags() => AtkComponentBase.GetCursorNavigationStopFlags();

    /// <inheritdoc cref="AtkUldManager.SetAtkResNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetAtkResNodeById(uint id) => AtkComponentBase.SetAtkResNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetResNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetResNodeById(uint id) => AtkComponentBase.GetResNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetNineGridNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkNineGridNode* GetNineGridNodeById(uint id) => AtkComponentBase.GetNineGridNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetCounterNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkCounterNode* GetCounterNodeById(uint id) => AtkComponentBase.GetCounterNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetCollisionNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkCollisionNode* GetCollisionNodeById(uint id) => AtkComponentBase.GetCollisionNodeById(id);

    /// <inheritdoc cref="AtkUldManager.GetClippingMaskNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkClippingMaskNode* GetClippingMaskNodeById(uint id) => AtkComponentBase.GetClippingMaskNodeById(id);
}
