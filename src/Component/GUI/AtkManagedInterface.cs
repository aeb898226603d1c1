namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The part of a managed window that the game drives through its own virtual table.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct AtkManagedInterface
{
    [FieldOffset(0x0)] public AtkManagedInterfaceVirtualTable* VirtualTable;

    private AtkManagedInterface* This => (AtkManagedInterface*)Unsafe.AsPointer(ref this);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ManagedInvoke(int command, void* data, AtkResNode* node) => VirtualTable->ManagedInvoke(This, command, data, node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ManagedHide() => VirtualTable->ManagedHide(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUnitBase* GetManagedUnitBase() => VirtualTable->GetManagedUnitBase(This);
}

/// <summary>
/// The game's virtual table of AtkManagedInterface; the game fills the slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x18)]
public unsafe struct AtkManagedInterfaceVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<AtkManagedInterface*, int, void*, AtkResNode*, bool> ManagedInvoke;
    [FieldOffset(0x8)] public delegate* unmanaged<AtkManagedInterface*, void> ManagedHide;
    [FieldOffset(0x10)] public delegate* unmanaged<AtkManagedInterface*, AtkUnitBase*> GetManagedUnitBase;
}
