/*
 * Gives typed access to a native UI window laid out as 0x418 bytes that start with an AddonJobHud.
 * Every method and property reaches the AtkUnitBase inside that AddonJobHud and passes its
 * arguments and defaults through unchanged. The only logic of its own is converting the window
 * name between UTF-8 bytes and a string, and pinning a span for the loader call. Two nested gauge
 * structs each hold five chakra entries as fixed arrays.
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

[Addon("JobHudMNK1")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x418)]
public unsafe partial struct AddonJobHudMNK1
{
    /// <summary>
    /// Placing AddonJobHud at offset zero means this struct's memory begins with that layout. The
    /// bytes after it, up to 0x418, have no declared fields here.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AddonJobHud.AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AddonJobHud.AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AddonJobHud.AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Calls the static AtkUnitBase method, so the result does not depend on this window's own
    /// state.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// The valueCount argument and the values pointer are passed as given. The caller must keep
    /// them consistent. When close is left out, false is passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AddonJobHud.AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The defaults a3 = 0 and a4 = 6 are the same as in the span overload below, so both overloads
    /// behave alike when only a name is given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AddonJobHud.AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => AddonJobHud.AtkUnitBase.DepthLayer;

    public bool IsVisible
    {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        // The setter writes straight through to the underlying window flag; there is no separate
        // copy held here.
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Pins name only for the duration of the call. No terminator is added, so the callee receives
    /// exactly the bytes in the span.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = name)
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own field. The span is valid only as long
    /// as that memory is.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase._name;

    public string NameString
    {
        // Reads bytes up to the first zero and decodes them as UTF-8. Any bytes left after that
        // zero are ignored.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase._name[0])));
        set
        {
            // The string may encode to at most 31 bytes, which leaves room for a terminator in the
            // 32-byte size named in the exception. For example, a 32-byte string throws before
            // anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            int written = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // Terminates the new text right after it. For example, "Abc" writes 3 bytes and then
            // sets index 3 to zero. Older bytes after that point are left as they were.
            AddonJobHud.AtkUnitBase._name[written] = 0;
            // Forces the last byte to zero as well. When the name is exactly 31 bytes, this is the
            // same byte that the previous line cleared.
            AddonJobHud.AtkUnitBase._name[31] = 0;
        }
    }

    /// <summary>
    /// Like Name, this span is a view into the window's own memory, not a copy.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;

    [GenerateInterop(false)]
    [StructLayout(LayoutKind.Explicit, Size = 0xA0)]
    public partial struct ChakraGauge
    {
        [UnscopedRef]
        public Span<Chakra> Chakras => _chakras;

        /// <summary>
        /// Holds five entries at offset zero. The Chakras property exposes them as a span over this
        /// storage.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray5<Chakra> _chakras;
    }

    [GenerateInterop(false)]
    [StructLayout(LayoutKind.Explicit, Size = 0xD0)]
    public partial struct ChakraGaugeSimple
    {
        [UnscopedRef]
        public Span<ChakraSimple> Chakras => _chakras;

        /// <summary>
        /// Holds five simple entries, in the same layout as ChakraGauge but with ChakraSimple
        /// elements and a struct size of 0xD0.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray5<ChakraSimple> _chakras;
    }

    /// <summary>
    /// One chakra of the gauges; the addon reads none of its fields.
    /// </summary>
    public struct Chakra;

    /// <summary>
    /// One chakra of the simple gauge; the addon reads none of its fields.
    /// </summary>
    public struct ChakraSimple;
}
