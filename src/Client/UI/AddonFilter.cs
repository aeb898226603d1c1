/*
 * Gives typed access to the native "Filter" window by laying an AtkUnitBase over offset 0 of a
 * 0x340-byte block and forwarding nearly every member to it. Node lookups, callbacks, transitions
 * and array-data subscriptions all pass their arguments straight through to the base. Only the two
 * managed members go to the AtkManagedInterface field at 0x238 instead. Name and NameString read
 * and write the base's fixed 32-byte name buffer in place. The span-based LoadUldByName overload
 * pins its bytes and then calls the pointer overload.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x340)]
[Addon("Filter", "FilterSystem")]
public unsafe partial struct AddonFilter {
    /// <summary>
    /// Each one-line member below calls the same-named AtkUnitBase method with its arguments
    /// unchanged. AggressiveInlining asks the JIT to fold the wrapper into the caller, so calling
    /// through AddonFilter costs about the same as calling the base.
    /// </summary>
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
    /// The wrapper's name differs from its target here: it forwards to the base's
    /// GetComponentButtonById.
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

    /// <summary>
    /// These two forward to the AtkManagedInterface at offset 0x238, not to the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ManagedHide() => AtkManagedInterface.ManagedHide();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUnitBase* GetManagedUnitBase() => AtkManagedInterface.GetManagedUnitBase();

    /// <summary>
    /// Nothing is cached: each read of these properties goes back to the base's current state.
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Is this AtkUnitBase visible?
    /// </summary>
    public bool IsVisible {
        // Both accessors go through the base field, so setting IsVisible here is the same as
        // setting it on AtkUnitBase.
        get => this.AtkUnitBase.IsVisible;
        set => this.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The fixed statement pins the span's bytes only for the duration of this call. The pointer
    /// handed to the other overload must not be kept after it returns.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* pointer = name) {
            return LoadUldByName(pointer, a3, a4);
        }
    }

    /// <summary>
    /// UnscopedRef lets the property return a span over this struct's own field. The span aliases
    /// the name bytes in place, so writing through it changes the window's stored name directly.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => MemoryMarshal.CreateSpan(ref Unsafe.As<FixedSizeArray32<byte>, byte>(ref AtkUnitBase._name), 32);

    public string NameString {
        // The read stops at the first zero byte in the buffer. For example, the bytes of "Filter"
        // followed by 0 decode to a six-character string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref Name[0])));
        set {
            // The limit is 31 rather than 32 so one byte stays free for the terminator. A 31-byte
            // value fills indexes 0 to 30 and puts the zero at 31. A 32-byte value throws before
            // anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // GetBytes writes into Name and returns the byte count, which is also the index where
            // the terminator goes.
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // Without this zero, a shorter new name would run on into the tail of the previous,
            // longer one when read back.
            Name[length] = 0;
        }
    }

    /// <summary>
    /// Exposes the base's five OperationGuide slots as a writable span over the same memory.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => MemoryMarshal.CreateSpan(ref Unsafe.As<FixedSizeArray5<OperationGuide>, OperationGuide>(ref AtkUnitBase._operationGuides), 5);

    #region UnitBase

    /// <summary>
    /// Forwards like the members above and returns the base's AtkComponentNode pointer for that id.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    #endregion

    /// <summary>
    /// With explicit layout and size 0x340, the base sits at offset 0, so a pointer to this
    /// window is also a valid AtkUnitBase pointer.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    /// <summary>
    /// ManagedHide and GetManagedUnitBase read this field, which is placed by its fixed offset of
    /// 0x238 inside the 0x340-byte struct.
    /// </summary>
    [FieldOffset(0x238)] public AtkManagedInterface AtkManagedInterface;
}
