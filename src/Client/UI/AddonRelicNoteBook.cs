/*
 * Exposes a native UI window whose memory begins with an AtkUnitBase, and forwards every method
 * and property to that embedded base. The explicit layout lets a pointer to the native object be
 * read as this struct. Offset zero makes the same address usable as an AtkUnitBase pointer. The
 * struct holds no state of its own: Name exposes the base's fixed name buffer as raw bytes, and
 * NameString encodes and decodes that same buffer.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// The declared size fixes how many bytes sizeof and struct copies cover, so it must match the
/// native object's footprint.
/// </summary>
[Addon("RelicNoteBook")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0xAC0)]
public unsafe struct AddonRelicNoteBook
{
    /// <summary>
    /// The base sits at offset zero, so the addon's address equals the base's address, and every
    /// wrapper below depends on this field staying first.
    /// </summary>
    [FieldOffset(0x0000)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Each wrapper is inlined aggressively, so calling through the addon costs the same as calling
    /// the base; arguments and results pass through unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
        => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
        => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
        => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
        => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
        => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale()
        => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
        => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
        => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
        => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// This forwards to GetComponentButtonById, so the wrapper's name differs from the base
    /// method's; search for both when tracing callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId)
        => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
        => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
        => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
        => AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
        => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
        => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
        => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The span is pinned only for this call and its first byte goes to the pointer overload. No
    /// terminator is appended, so any terminator must already be inside the span. An empty span
    /// pins to a null pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* ptr = name) return LoadUldByName(ptr, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6)
        => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
        => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
        => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
        => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
        => AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer
        => AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady
        => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan
        => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef lets the span alias this instance's own field beyond the property call. Writes
    /// through it change the name bytes in place and skip the length check that NameString
    /// performs.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;

    public string NameString
    {
        // Decoding stops at the first zero byte, so the getter relies on a terminator inside the
        // buffer, which the setter places at index 31.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit counts encoded UTF-8 bytes, not characters, so "é" counts as two. At 31
            // bytes a terminator still fits within the 32 reported on failure.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // Example: "Repair" encodes to 6 bytes, so written is 6 and _name[6] becomes 0. Older
            // bytes after that terminator stay but are never decoded.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            AtkUnitBase._name[written] = 0;
            // This zero covers the 31-byte case, where written is 31, and guarantees the getter's
            // scan ends inside the buffer.
            AtkUnitBase._name[31] = 0;
        }
    }

    /// <summary>
    /// Like Name, this span aliases the base's guide storage, so edits land in that memory rather
    /// than in a copy.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;
}
