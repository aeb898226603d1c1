/*
 * Maps the _EnemyList addon onto native UI memory as a 0x290-byte explicitly laid out struct. The
 * shared AtkUnitBase sits at offset zero, so the addon pointer doubles as a base pointer. Each
 * member here delegates to that embedded base in place. Its name accessors treat the base's inline
 * name buffer as zero-terminated UTF-8.
 */
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("_EnemyList")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x290)]
public unsafe partial struct AddonEnemyList {
    /// <summary>
    /// Offset 0 is required. Calls made through this field from struct methods use the struct's own
    /// reference, so they change the addon's native memory directly rather than a copy.
    /// </summary>
    [FieldOffset(0x000)] public AtkUnitBase AtkUnitBase;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// This wrapper calls the base's GetComponentButtonById while keeping the GetButtonNodeById
    /// name used on the other addon struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Here `fixed` pins the span only for the duration of the call, so the pointer must not be
    /// stored by the callee. An empty span yields a null pointer, which is forwarded as is.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* ptr = name)
        {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Assigning writes through to the base, so it toggles this addon's own visibility.
    /// </summary>
    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef allows the span over the inline name buffer to escape the getter. Because it
    /// aliases the addon's memory, writing through it renames the addon directly.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString {
        // Reads UTF-8 up to the first zero byte. The setter ends the name with a zero inside the
        // buffer, so the read cannot run past it.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The check counts UTF-8 bytes, leaving one byte free for the terminator. For example,
            // 16 copies of ü at two bytes each make 32 bytes and throw. Passing null throws inside
            // GetByteCount before the buffer is touched.
            if (Encoding.UTF8.GetByteCount(value) > 31) {
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            }
            // The zero is written right after the text, at an index of at most 31 because of the
            // check above. "Boss" fills bytes 0 to 3 and gets its zero at 4, while later bytes,
            // byte 31 included, keep whatever they held.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// Like Name, this UnscopedRef span aliases the base's inline operation-guide storage, so
    /// changes through it reach the addon's memory.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
