/*
 * Gives the MateriaRetrieveDialog addon struct, fixed by its explicit layout at 0x238 bytes, the
 * public surface of AtkUnitBase by forwarding every property and method to its AtkUnitBase member.
 * Each forwarder passes its arguments through unchanged and returns whatever AtkUnitBase returns,
 * so results and failure values come from AtkUnitBase itself. The ReadOnlySpan overload of
 * LoadUldByName is the one exception: it pins the span and calls the byte* overload. Because the
 * type is a struct, every call acts on the instance it is invoked on, so callers should reach it
 * by pointer or ref rather than copy it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x238)]
[GenerateInterop(isFinal: false)]
[Addon("MateriaRetrieveDialog")]
public partial struct AddonMateriaRetrieveDialog {
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// AggressiveInlining asks the JIT to inline this one-line forwarder, so calling through the
    /// dialog should cost no more than calling AtkUnitBase directly. The same attribute is on each
    /// method forwarder below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
        AtkUnitBase.Destructor();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
    {
        return AtkUnitBase.GetScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
    {
        AtkUnitBase.SetSize(width, height);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
    {
        return AtkUnitBase.GetScaledWidth(getScaledWidth);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
    {
        return AtkUnitBase.GetScaledHeight(getScaledHeight);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetNodeById(uint nodeId)
    {
        return AtkUnitBase.GetNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return AtkUnitBase.GetTextNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return AtkUnitBase.GetImageNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentButton* GetButtonNodeById(uint nodeId)
    {
        return AtkUnitBase.GetButtonNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentList* GetComponentListById(uint nodeId)
    {
        return AtkUnitBase.GetComponentListById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue)
    {
        return AtkUnitBase.FireCallbackInt(callbackValue);
    }

    /// <summary>
    /// Only a raw pointer and a separate count reach AtkUnitBase, with no check between them, so
    /// values must point to at least valueCount AtkValue entries. close defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        AtkUnitBase.FireCallback(valueCount, values, close);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
    {
        return AtkUnitBase.SetFocusNode(node, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
    {
        AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
    {
        AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadUldByName(byte* name, byte a3 = 0x0, uint a4 = 0x6)
    {
        return AtkUnitBase.LoadUldByName(name, a3, a4);
    }

    /// <summary>
    /// fixed pins the span so the garbage collector cannot move it while the byte* overload runs,
    /// and the pointer is valid only inside this block. Only the start address is passed on, not
    /// the length, and an empty span pins to a null pointer. The defaults 0x0 and 0x6 match the
    /// byte* overload, so both forms behave alike when a3 and a4 are omitted.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0x0, uint a4 = 0x6) {
        fixed (byte* pName = name) {
            return LoadUldByName(pName, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AtkUnitBase.SetAtkValues(valueCount, values);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool MoveDelta(short* xDelta, short* yDelta)
    {
        return AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    /// <summary>
    /// The setter writes into this struct's AtkUnitBase member, so setting IsVisible on a copy of
    /// the dialog changes only that copy.
    /// </summary>
    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool ContainsNode(AtkResNode* node)
    {
        return AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AtkUnitBase.GetComponentNodeById(nodeId);
    }
    
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// This property has no UnscopedRef, so the compiler does not let it return a span tied to this
    /// struct's own lifetime, unlike Name and OperationGuides.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef allows the returned span to refer to storage inside this struct. Because of
    /// that, the span must not be kept after the instance it came from goes away.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase.Name;

    public unsafe string NameString {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// The same lifetime rule as Name applies: the span may point into this struct's memory.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
