/*
 * Wraps a native UI window laid out with an AtkUnitBase at its start and passes every call
 * straight through to that base. Because the layout is explicit, the same address can be read
 * either as this struct or as its base. The wrapper adds no fields or logic of its own beyond
 * pinning a span for ULD loading and converting the fixed name bytes to and from a string.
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
/// The size here spans far more bytes than the base alone, so sizeof and by-value copies move that
/// whole block of native memory.
/// </summary>
[Addon("Repair")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0xF800)]
public unsafe struct AddonRepair
{
    /// <summary>
    /// The base must stay at offset zero; otherwise the forwarding members below would act on the
    /// wrong bytes.
    /// </summary>
    [FieldOffset(0x0000)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Every forwarder is inlined aggressively and adds no checks, so null pointers or invalid ids
    /// reach the base exactly as given.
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
    /// The button lookup calls the base's GetComponentButtonById, and the method names on the two
    /// sides differ.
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
    /// The span overload pins its bytes with fixed and calls the pointer overload. The pointer is
    /// valid only until that call returns. Nothing is appended, so the caller supplies any
    /// terminator, and an empty span arrives as null.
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
    /// With UnscopedRef the returned span refers to this instance's field and may outlive the
    /// getter. Writing through it bypasses the 31-byte rule enforced by NameString.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;

    public string NameString
    {
        // The getter decodes as UTF-8 from index 0 to the first zero byte, which the setter always
        // leaves at index 31 or earlier.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The check counts encoded bytes, so multi-byte characters use up the limit faster.
            // Thirty-one bytes plus a terminator fill the 32 named in the thrown error.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // Example: a 10-byte string gives written = 10, so _name[10] is cleared. Stale bytes
            // past it remain but are not read back.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            AtkUnitBase._name[written] = 0;
            // When written equals 31, the previous line already wrote this same slot. For shorter
            // names, this slot still keeps the buffer terminated at its end.
            AtkUnitBase._name[31] = 0;
        }
    }

    /// <summary>
    /// The guides span shares the base's storage, so changes made through it are visible in the
    /// native object.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;
}
