using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

/// <summary>
/// An object of the game world, the base of <see cref="HousingObject"/>, <see cref="ReactionEventObject"/>
/// and <see cref="Treasure"/>, whose own fields start at 0x70. The game does its work on the object
/// through the object's virtual table.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x48)]
public unsafe partial struct GameObject
{
    [FieldOffset(0x0)] public GameObjectVirtualTable* VirtualTable;
    /// <summary>
    /// The name shown on nameplates: 64 bytes, zero-terminated.
    /// </summary>
    [FieldOffset(0x8), FixedSizeArray] internal FixedSizeArray64<byte> _name;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Character.Character* GetAsCharacter() => VirtualTable->GetAsCharacter((GameObject*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetDrawOffset(float x, float y, float z) => VirtualTable->SetDrawOffset((GameObject*)Unsafe.AsPointer(ref this), x, y, z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetRotation(float value) => VirtualTable->SetRotation((GameObject*)Unsafe.AsPointer(ref this), value);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetPosition(float x, float y, float z) => VirtualTable->SetPosition((GameObject*)Unsafe.AsPointer(ref this), x, y, z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsReadyToDraw() => VirtualTable->IsReadyToDraw((GameObject*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector3* GetPosition() => VirtualTable->GetPosition((GameObject*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint GetObjStrId() => VirtualTable->GetObjStrId((GameObject*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte GetNamePlateColorType() => VirtualTable->GetNamePlateColorType((GameObject*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public NamePlateColors GetNamePlateColors() => VirtualTable->GetNamePlateColors((GameObject*)Unsafe.AsPointer(ref this));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector3* GetNamePlateWorldPosition(Vector3* vector) => VirtualTable->GetNamePlateWorldPosition((GameObject*)Unsafe.AsPointer(ref this), vector);

    /// <summary>
    /// The colours the game gives the object's nameplate; no caller reads into them.
    /// </summary>
    public struct NamePlateColors { }
}

/// <summary>The game's virtual table of GameObject; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct GameObjectVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<GameObject*, Character.Character*> GetAsCharacter;
    [FieldOffset(0x8)] public delegate* unmanaged<GameObject*, float, float, float, void> SetDrawOffset;
    [FieldOffset(0x10)] public delegate* unmanaged<GameObject*, float, void> SetRotation;
    [FieldOffset(0x18)] public delegate* unmanaged<GameObject*, float, float, float, void> SetPosition;
    [FieldOffset(0x20)] public delegate* unmanaged<GameObject*, bool> IsReadyToDraw;
    [FieldOffset(0x28)] public delegate* unmanaged<GameObject*, Vector3*> GetPosition;
    [FieldOffset(0x30)] public delegate* unmanaged<GameObject*, uint> GetObjStrId;
    [FieldOffset(0x38)] public delegate* unmanaged<GameObject*, byte> GetNamePlateColorType;
    [FieldOffset(0x40)] public delegate* unmanaged<GameObject*, GameObject.NamePlateColors> GetNamePlateColors;
    [FieldOffset(0x48)] public delegate* unmanaged<GameObject*, Vector3*, Vector3*> GetNamePlateWorldPosition;
}
