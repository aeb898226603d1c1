/*
 * Describes a treasure object as a 0x210-byte explicit layout with an embedded GameObject at
 * offset 0. The inlined methods and the Name and NameString properties act on that embedded
 * object. The remaining fields hold a gil amount, eight lootable item ids and several other values
 * at fixed offsets. Position and Rotation sit at 0xF8 and 0x108 here, not at the 0x110 and 0x120
 * used by the housing and reaction event layouts, so offsets can't be copied between these
 * structs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Character;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x210)]
public unsafe partial struct Treasure
{
    /// <summary>
    /// A span over the eight uint ids stored at 0x1D8. UnscopedRef lets the span point into this
    /// struct's own memory, so edits through it change the treasure itself.
    /// </summary>
    [UnscopedRef]
    public Span<uint> LootableItemIds => _lootableItemIds;

    /// <summary>
    /// Each of these inlined methods calls the same-named method on the embedded GameObject field.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Character.Character* GetAsCharacter() => GameObject.GetAsCharacter();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetDrawOffset(float x, float y, float z) => GameObject.SetDrawOffset(x, y, z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetRotation(float value) => GameObject.SetRotation(value);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetPosition(float x, float y, float z) => GameObject.SetPosition(x, y, z);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool IsReadyToDraw() => GameObject.IsReadyToDraw();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector3* GetPosition() => GameObject.GetPosition();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public uint GetObjStrId() => GameObject.GetObjStrId();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte GetNamePlateColorType() => GameObject.GetNamePlateColorType();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public GameObject.NamePlateColors GetNamePlateColors() => GameObject.GetNamePlateColors();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public Vector3* GetNamePlateWorldPosition(Vector3* vector) => GameObject.GetNamePlateWorldPosition(vector);

    /// <summary>
    /// Object's name as shown on nameplates, truncated to 64 characters
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => GameObject._name;

    public unsafe string NameString
    {
        // Decodes _name as UTF-8 up to its first zero byte.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref GameObject._name[0])));
        set
        {
            // Counts UTF-8 bytes and allows at most 63, so the name plus its terminator fits the
            // 64-byte buffer.
            if (Encoding.UTF8.GetByteCount(value) > 63)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 64);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), GameObject._name);
            // Writes the terminator after the new bytes and also zeroes byte 63, so the stored
            // name always ends in zero.
            GameObject._name[length] = 0;
            GameObject._name[63] = 0;
        }
    }

    /// <summary>
    /// The base object at offset 0, which all the forwarding members go through.
    /// </summary>
    [FieldOffset(0x0)] public GameObject GameObject;
    [FieldOffset(0x70)] public int DataId;
    [FieldOffset(0x74)] public uint Flags;
    [FieldOffset(0x84)] public Vector3 Pos;
    [FieldOffset(0x90)] public Quaternion Orientation;
    [FieldOffset(0xA0)] public Vector3 LocalScale;
    [FieldOffset(0xF8)] public Vector3 Position;
    [FieldOffset(0x108)] public Quaternion Rotation;
    [FieldOffset(0x130)] public uint SomeId;
    [FieldOffset(0x140)] public uint ObjectId;
    [FieldOffset(0x1D0)] public uint GilAmount;
    /// <summary>
    /// Eight uint ids at 0x1D8. The field is internal, and the public LootableItemIds span is how
    /// outside code reaches it.
    /// </summary>
    [FieldOffset(0x1D8), FixedSizeArray] internal FixedSizeArray8<uint> _lootableItemIds;
    [FieldOffset(0x1F8)] public ulong Some1F8;
    [FieldOffset(0x200)] public uint Unk200;
    [FieldOffset(0x208)] public ulong Some208;
}
