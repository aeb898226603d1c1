/*
 * Mirrors a housing object's memory as a 0x1C0-byte explicit layout whose embedded GameObject sits
 * at offset 0, so a pointer to this struct can also be read as a GameObject pointer. The inlined
 * methods and the Name and NameString properties all act on that embedded GameObject in place. The
 * other fields are read or written at their fixed offsets, and the bytes between them are left
 * unmapped.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Character;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;
using BRAVOMEXClientStructs.BRAVOMEX.Client.LayoutEngine.Housing;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

// Client::Game::Object::HousingObject
[GenerateInterop(true)]
[Inherits<HousingEventListener>(0)]
[StructLayout(LayoutKind.Explicit, Size = 0x1C0)]
public unsafe partial struct HousingObject
{
    /// <summary>
    /// Each of these inlined methods calls the same-named method on the embedded GameObject field,
    /// so its result and side effects are GameObject's own.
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
        // Decodes the bytes from the start of _name up to the first zero byte as UTF-8, so an
        // empty name yields an empty string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref GameObject._name[0])));
        set
        {
            // The limit is counted in UTF-8 bytes, not characters: "é" costs 2 bytes. 63 bytes
            // leaves room for the terminator inside the 64-byte buffer.
            if (Encoding.UTF8.GetByteCount(value) > 63)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 64);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), GameObject._name);
            // The terminator goes right after the written bytes, so a shorter name hides leftover
            // bytes from a longer one: "abc" writes three bytes and then zeroes _name[3].
            GameObject._name[length] = 0;
            // Byte 63 is cleared on every write, so the buffer always ends in a zero.
            GameObject._name[63] = 0;
        }
    }

    /// <summary>
    /// Base object at offset 0, so the forwarders and the name properties operate on this struct's
    /// own memory.
    /// </summary>
    [FieldOffset(0x0)] public GameObject GameObject;
    [FieldOffset(0x70)] public int DataId;
    [FieldOffset(0x74)] public uint Flags;
    [FieldOffset(0x7C)] public int OwnerId;
    [FieldOffset(0x90)] public Quaternion Orientation; // same as Rotation, but quaternion rather than a single float
    [FieldOffset(0xA0)] public Vector3 LocalScale;
    [FieldOffset(0xB8)] public StandEventHandler StandEvent;
    [FieldOffset(0x110)] public Vector3 Position; // alias for Position in Client::Graphics::Scene::Object
    [FieldOffset(0x120)] public Quaternion Rotation; // alias for Rotations in Client::Graphics::Scene::Object
    [FieldOffset(0x130)] public ulong ElementId; // LayoutObject element id if this is a layout object
    [FieldOffset(0x138)] public ulong Field138;
    [FieldOffset(0x148)] public byte Type;
    [FieldOffset(0x160)] public ulong Id; // if server-sided, this is the object id
    [FieldOffset(0x168)] public ulong OwnerId2;
    [FieldOffset(0x184)] public byte HouseId; // starts at 0 for the subdivision in which the player is standing; up to 39
    [FieldOffset(0x185)] public byte LandId; // 0-indexed
    [FieldOffset(0x186)] public byte WardId; // 0-indexed
    [FieldOffset(0x190)] public ulong Field190;
    [FieldOffset(0x1A0)] public fixed byte Buffer[32];
    [FieldOffset(0x1B0)] public long Field1B0;
}
