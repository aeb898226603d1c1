namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The base of the GUI components held by component nodes. Its game functions are reached through
/// the component's virtual table, which the game fills.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct AtkComponentBase
{
    [FieldOffset(0x0)] public AtkComponentBaseVirtualTable* VirtualTable;

    private AtkComponentBase* This => (AtkComponentBase*)Unsafe.AsPointer(ref this);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ComponentType GetComponentType() => VirtualTable->GetComponentType(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint id) => VirtualTable->GetNodeById(This, id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentById(uint id) => VirtualTable->GetComponentById(This, id);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkImageNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint id) => (AtkImageNode*)GetNodeById(id);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkTextNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint id) => (AtkTextNode*)GetNodeById(id);

    /// <summary>
    /// Gets a component cast as an AtkComponentListItemRenderer by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentListItemRenderer* GetComponentItemRendererById(uint id) => (AtkComponentListItemRenderer*)GetComponentById(id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUldAsset* GetUldAssetByImageNodeId(uint id) => VirtualTable->GetUldAssetByImageNodeId(This, id);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsOwnerNodeAncestorOf(AtkResNode* node) => VirtualTable->IsOwnerNodeAncestorOf(This, node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void CopyCursorNavigationInfoFrom(AtkComponentBase* component) => VirtualTable->CopyCursorNavigationInfoFrom(This, component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationInfo(AtkCursorNavigationInfo* cursorNavigationInfo, AtkCursorNavigationStopFlag stopFlags = AtkCursorNavigationStopFlag.None) => VirtualTable->SetCursorNavigationInfo(This, cursorNavigationInfo, stopFlags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ClearCursorNavigationInfo(bool clearStopFlags) => VirtualTable->ClearCursorNavigationInfo(This, clearStopFlags);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCursorNavigationIndex(AtkCursorNavigationDirection direction, byte index) => VirtualTable->SetCursorNavigationIndex(This, direction, index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCursorNavigationStopFlag GetCursorNavigationStopFlags() => VirtualTable->GetCursorNavigationStopFlags(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetAtkResNodeById(uint id) => VirtualTable->SetAtkResNodeById(This, id);

    /// <summary>
    /// Gets an AtkResNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetResNodeById(uint id) => GetNodeById(id);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkNineGridNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkNineGridNode* GetNineGridNodeById(uint id) => (AtkNineGridNode*)GetNodeById(id);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkCounterNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCounterNode* GetCounterNodeById(uint id) => (AtkCounterNode*)GetNodeById(id);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkCollisionNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkCollisionNode* GetCollisionNodeById(uint id) => (AtkCollisionNode*)GetNodeById(id);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkClippingMaskNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkClippingMaskNode* GetClippingMaskNodeById(uint id) => (AtkClippingMaskNode*)GetNodeById(id);
}

/// <summary>
/// The game's virtual table of AtkComponentBase; the game fills the slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x58)]
public unsafe struct AtkComponentBaseVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<AtkComponentBase*, ComponentType> GetComponentType;
    [FieldOffset(0x8)] public delegate* unmanaged<AtkComponentBase*, uint, AtkResNode*> GetNodeById;
    [FieldOffset(0x10)] public delegate* unmanaged<AtkComponentBase*, uint, AtkComponentBase*> GetComponentById;
    [FieldOffset(0x18)] public delegate* unmanaged<AtkComponentBase*, uint, AtkUldAsset*> GetUldAssetByImageNodeId;
    [FieldOffset(0x20)] public delegate* unmanaged<AtkComponentBase*, AtkResNode*, bool> IsOwnerNodeAncestorOf;
    [FieldOffset(0x28)] public delegate* unmanaged<AtkComponentBase*, AtkComponentBase*, void> CopyCursorNavigationInfoFrom;
    [FieldOffset(0x30)] public delegate* unmanaged<AtkComponentBase*, AtkCursorNavigationInfo*, AtkCursorNavigationStopFlag, void> SetCursorNavigationInfo;
    [FieldOffset(0x38)] public delegate* unmanaged<AtkComponentBase*, bool, void> ClearCursorNavigationInfo;
    [FieldOffset(0x40)] public delegate* unmanaged<AtkComponentBase*, AtkCursorNavigationDirection, byte, void> SetCursorNavigationIndex;
    [FieldOffset(0x48)] public delegate* unmanaged<AtkComponentBase*, AtkCursorNavigationStopFlag> GetCursorNavigationStopFlags;
    [FieldOffset(0x50)] public delegate* unmanaged<AtkComponentBase*, uint, void> SetAtkResNodeById;
}
