/*
 * Describes a reaction event object as a 0x240-byte explicit layout that begins with an embedded
 * GameObject at offset 0. The inlined methods and the Name and NameString properties act on that
 * embedded object. The other fields are read at fixed offsets. Among them are two vector
 * positions, at 0x84 and 0x110, and a pointer to a ResourceHandle.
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

// Client::Game::Object::ReactionEventObject
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x240)]
public unsafe partial struct ReactionEventObject
{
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
        // Reads _name as UTF-8 up to its first zero byte.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref GameObject._name[0])));
        set
        {
            // Rejects names over 63 UTF-8 bytes, so the name and its terminating zero fit the
            // 64-byte buffer.
            if (Encoding.UTF8.GetByteCount(value) > 63)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 64);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), GameObject._name);
            // Ends the string right after the bytes just written, then also clears the last byte,
            // so a shorter name never shows the tail of an older one.
            GameObject._name[length] = 0;
            GameObject._name[63] = 0;
        }
    }

    /// <summary>
    /// The embedded base object at offset 0, which all the forwarding members operate on.
    /// </summary>
    [FieldOffset(0x0)] public GameObject GameObject;
    [FieldOffset(0x70)] public int DataId;
    [FieldOffset(0x74)] public uint Flags;
    [FieldOffset(0x84)] public Vector3 Pos;
    [FieldOffset(0x90)] public Quaternion Orientation;
    /// <summary>
    /// The struct only holds this pointer. The ResourceHandle it points to is not part of this
    /// layout.
    /// </summary>
    [FieldOffset(0x100)] public ResourceHandle* FurnitureModel;
    [FieldOffset(0x110)] public Vector3 Position;
    [FieldOffset(0x120)] public Quaternion Rotation;
    [FieldOffset(0x148)] public uint SomeId;
    [FieldOffset(0x160)] public uint ObjectId;
}
