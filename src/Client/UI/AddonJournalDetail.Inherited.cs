/*
 * Gives the JournalResult detail addon, named JournalDetail here, the same surface as its
 * AtkUnitBase member: each method and property below forwards straight to that member, so callers
 * can use the addon pointer without reaching into the base first. The forwarding methods carry
 * AggressiveInlining so each wrapper collapses into the base call. Name and OperationGuides expose
 * buffers inside the base as spans over the struct's own memory. NameString converts Name between
 * a .NET string and a zero-terminated UTF-8 byte buffer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("JournalDetail")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x378)]
public unsafe partial struct AddonJournalDetail
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetButtonNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Pins the span and hands its address to the pointer overload; the pointer is only valid
    /// inside the fixed block, which covers the whole call. No terminating zero is appended here,
    /// so if the name must end in one it has to be part of the span. An empty span pins to a null
    /// pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = name)
            return LoadUldByName(namePtr, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef lets this property return a span over the struct's own name bytes; the span is
    /// only usable while the addon memory it points into is.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        get
        {
            // Decodes bytes up to the first zero, so bytes left behind the terminator by an
            // earlier, longer name are ignored.
            fixed (byte* ptr = Name)
                return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(ptr));
        }
        set
        {
            // Counts UTF-8 bytes, not characters, and allows at most 31 so a terminator fits in
            // the 32 bytes the error reports. For example, 16 two-byte characters encode to 32
            // bytes and are refused.
            if (Encoding.UTF8.GetByteCount(value) > 0x1F)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 0x20);
            // GetBytes returns how many bytes it wrote, and that count becomes the terminator's
            // index: "Quest" writes 5 bytes, so Name[5] is zeroed.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            Name[written] = 0;
            // Also zeroes the final byte, so the buffer ends in a zero even at the 31-byte
            // maximum, where written and 0x1F are the same index.
            Name[0x1F] = 0;
        }
    }

    /// <summary>
    /// Like Name, the span addresses the operation guide entries in place, so writes through it
    /// change the addon directly.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
