/*
 * Wraps the eight-byte drag and drop part of a component, whose only field is a pointer to the
 * game's table. Each method loads one slot from that table and calls it with the part's own
 * address first, then the caller's arguments, returning the slot's result unchanged. The part must
 * be used in place, through a pointer, since a copy would hand the game the copy's address.
 */
namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The part of a component that takes part in drag and drop, driven through its own virtual table.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct AtkDragDropInterface
{
    /// <summary>
    /// Read anew on every call below, so each call goes through whatever table this field holds at
    /// that moment.
    /// </summary>
    [FieldOffset(0x0)] public AtkDragDropInterfaceVirtualTable* VirtualTable;

    /// <summary>
    /// The address passed as each slot's first argument; it is only meaningful when the method runs
    /// on the part in place.
    /// </summary>
    private AtkDragDropInterface* This => (AtkDragDropInterface*)Unsafe.AsPointer(ref this);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void GetScreenPosition(float* screenX, float* screenY) => VirtualTable->GetScreenPosition(This, screenX, screenY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNode() => VirtualTable->GetComponentNode(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentNode(AtkComponentNode* node) => VirtualTable->SetComponentNode(This, node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetActiveNode() => VirtualTable->GetActiveNode(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponent() => VirtualTable->GetComponent(This);

    /// <summary>
    /// The bool comes straight from the slot, with nothing added here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool HandleMouseUpEvent(AtkEventData.AtkMouseData* mouseData) => VirtualTable->HandleMouseUpEvent(This, mouseData);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkDragDropPayloadContainer* GetPayloadContainer() => VirtualTable->GetPayloadContainer(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Cancel() => VirtualTable->Cancel(This);
}

/// <summary>
/// The game's virtual table of AtkDragDropInterface; the game fills the slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x40)]
public unsafe struct AtkDragDropInterfaceVirtualTable
{
    /// <summary>
    /// Slots sit eight bytes apart in declaration order; eight slots end at 0x40, the struct's
    /// Size, so another slot means raising Size too.
    /// </summary>
    [FieldOffset(0x0)] public delegate* unmanaged<AtkDragDropInterface*, float*, float*, void> GetScreenPosition;
    [FieldOffset(0x8)] public delegate* unmanaged<AtkDragDropInterface*, AtkComponentNode*> GetComponentNode;
    [FieldOffset(0x10)] public delegate* unmanaged<AtkDragDropInterface*, AtkComponentNode*, void> SetComponentNode;
    [FieldOffset(0x18)] public delegate* unmanaged<AtkDragDropInterface*, AtkResNode*> GetActiveNode;
    [FieldOffset(0x20)] public delegate* unmanaged<AtkDragDropInterface*, AtkComponentBase*> GetComponent;
    [FieldOffset(0x28)] public delegate* unmanaged<AtkDragDropInterface*, AtkEventData.AtkMouseData*, bool> HandleMouseUpEvent;
    [FieldOffset(0x30)] public delegate* unmanaged<AtkDragDropInterface*, AtkDragDropPayloadContainer*> GetPayloadContainer;
    [FieldOffset(0x38)] public delegate* unmanaged<AtkDragDropInterface*, void> Cancel;
}
