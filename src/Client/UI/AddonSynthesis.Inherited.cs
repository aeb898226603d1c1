/*
 * Gives AddonSynthesis the common window operations of AtkUnitBase by forwarding each method call
 * and property access to its AtkUnitBase member. Callers can then use the struct directly without
 * reaching into that member. Each forwarding method is marked for aggressive inlining, so a call
 * site can reduce to a direct call on AtkUnitBase. All state touched here lives in AtkUnitBase:
 * the name buffer shared by Name and NameString, the operation guide storage and the AtkValues. A
 * write through Name, NameString or IsVisible goes to that same storage, so later reads through
 * either type see it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 2240)]
public unsafe partial struct AddonSynthesis {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>
    /// Read from AtkUnitBase on every access; nothing is cached on this struct.
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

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
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetButtonNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// valueCount and values pass through unchanged as a pair, and close defaults to false. Nothing
    /// here checks that values really holds valueCount entries.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// a3 and a4 are forwarded exactly as given, with defaults of false and 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Pins the span with fixed so its address cannot move while the pointer overload runs. Only
    /// that address reaches the callee, not the span's length. An empty span pins to a null
    /// pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* namePtr = name) {
            return LoadUldByName(namePtr, a3, a4);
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

    /// <summary>
    /// Both accessors go straight to AtkUnitBase.IsVisible, so setting it here is the same as
    /// setting it on AtkUnitBase.
    /// </summary>
    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// UnscopedRef lets the returned span point into this struct's own storage. The span aliases
    /// AtkUnitBase._name without copying, so writes through it change the name that NameString
    /// reads.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name {
        get => AtkUnitBase._name;
    }

    public unsafe string NameString {
        // Decodes from _name[0] up to the first zero byte; any bytes after that terminator are
        // ignored.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The limit of 31 bytes leaves one byte for the zero written after the text. A longer
            // string goes to ThrowHelper.ThrowStringSizeTooLarge before any byte of the buffer is
            // written. The check counts UTF-8 bytes, not characters: "é" is one character but two
            // bytes.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            int length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // Terminates at index length. For example, "Craft" fills bytes 0 to 4 and puts a zero
            // at byte 5. Bytes past the terminator keep their old values, but the getter stops
            // before reaching them.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Has no setter; the span comes from AtkUnitBase.AtkValuesSpan on each read.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan {
        get => AtkUnitBase.AtkValuesSpan;
    }

    /// <summary>
    /// Like Name, this span aliases AtkUnitBase._operationGuides in place, so element writes
    /// through it change AtkUnitBase directly.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides {
        get => AtkUnitBase._operationGuides;
    }
}
