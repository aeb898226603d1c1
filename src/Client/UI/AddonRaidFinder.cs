/*
 * Describes the RaidFinder game window as a 0xF88-byte struct, with AtkUnitBase at offset 0 and an
 * inline block of 50 duty entries starting at 0x238, exposed as a span. Every method passes its
 * call on to the base window by treating this struct's address as an AtkUnitBase pointer. The
 * properties read or write the base's fields. The name accessors convert the base's byte buffer to
 * and from UTF-8 text.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("RaidFinder")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0xF88)]
public unsafe partial struct AddonRaidFinder {
    /// <summary>
    /// Kept at offset 0 so that the address casts in the methods below point at this field.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Returns all 50 entries as one span over _entries, whatever the window currently lists.
    /// UnscopedRef ties the span to this struct's memory, so it lives no longer than that memory.
    /// </summary>
    [UnscopedRef]
    public Span<RaidFinderDutyEntry> Entries => _entries;

    /// <summary>
    /// Inline storage of exactly 50 entries beginning at 0x238, read through Entries.
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray50<RaidFinderDutyEntry> _entries;

    /// <summary>
    /// One duty of the window's list; the addon reads none of its fields.
    /// </summary>
    public struct RaidFinderDutyEntry;

    /// <summary>
    /// Unsafe.AsPointer does not pin, so the resulting pointer is right only while this struct sits
    /// in memory that does not move.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale()
        => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentByNodeId(nodeId);

    /// <summary>
    /// Forwards the single integer to the base, which returns whether the callback was fired.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadUldByName(name, a3, a4);

    /// <summary>
    /// The span is pinned only for this call, and an empty span gives a null pointer to the pointer
    /// overload.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* namePtr = name) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;
    /// <summary>
    /// Writing this property changes the base field in place.
    /// </summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    public bool IsReady => AtkUnitBase.IsReady;
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString {
        // Reads bytes until the first zero and decodes them as UTF-8, so a leading zero gives an
        // empty string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // Counts encoded bytes, so for example 31 one-byte characters pass and 32 are refused.
            // This leaves one byte for the terminator.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // For "Ok", written is 2 and a zero goes to index 2. Bytes past it keep their old
            // values but end up after the terminator.
            AtkUnitBase._name[written] = 0;
        }
    }

    /// <summary>
    /// Span into the base's own guide storage, valid only while that memory stays where it is.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
