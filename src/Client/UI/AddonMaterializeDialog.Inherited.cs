/*
 * Exposes AtkUnitBase's members on AddonMaterializeDialog, a struct fixed by its explicit layout
 * at 0x260 bytes. Each property and method is forwarded to its AtkUnitBase member, with arguments
 * and results passed through unchanged. Unlike the retrieve dialog's struct it has no Addon
 * attribute, but its forwarding members match that struct's one for one. Only the ReadOnlySpan
 * overload of LoadUldByName does work of its own: it pins the span and hands the pointer to the
 * byte* overload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x260)]
[GenerateInterop(isFinal: false)]
public partial struct AddonMaterializeDialog {
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Forwarders carry AggressiveInlining so the JIT can fold each call straight into AtkUnitBase
    /// with no extra frame. Destructor acts on this struct's own AtkUnitBase member, so it must be
    /// called on the live instance, not on a copy.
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
    /// The callee receives only a pointer and a count, so the caller must keep at least valueCount
    /// AtkValue entries readable at values for the whole call. Pass close as true only when the
    /// callback should also close the addon; the default is false.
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
    /// This overload pins the span's memory for the duration of the call, and the pointer must not
    /// be kept after it returns. The span's length is not passed along, and an empty span yields a
    /// null pointer. The default values for a3 and a4 repeat the byte* overload's, so omitting them
    /// gives the same result with either form.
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
    /// Both accessors go through the embedded AtkUnitBase member, so a write made on a copied
    /// struct never reaches the addon it was copied from.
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
    /// Without UnscopedRef, the span this property returns cannot be bound to this struct
    /// instance's lifetime.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef lets the span alias memory inside this struct. Do not hold it past the lifetime
    /// of the instance it was read from.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase.Name;

    public unsafe string NameString {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// Like Name, this span may alias the struct's own memory, so it must not be held past the
    /// lifetime of the instance it came from.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
