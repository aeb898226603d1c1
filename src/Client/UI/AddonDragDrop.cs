/*
 * Maps a native UI window as a 0x238-byte struct whose only declared field is the common window
 * base at offset 0. Each method and property forwards to that base, either directly or, for the
 * span overload of LoadUldByName, through the pointer overload, so the struct adds no state of its
 * own. Unlike AddonDialogue, it has no managed-interface part and therefore no ManagedHide or
 * GetManagedUnitBase.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x238)]
[Addon("DragDropS")]
public unsafe partial struct AddonDragDrop {
    /// <summary>
    /// Offset 0 is required so the explicit layout lines up with native memory. Because this is a
    /// field reached through this rather than a copy, each forwarder acts on the window's own
    /// bytes.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Forwarders pass their arguments through unchanged. AggressiveInlining asks the JIT to fold
    /// each one into its caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AtkUnitBase.Destructor();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScale() => AtkUnitBase.GetScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    /// <summary>
    /// Despite this wrapper's own name, it forwards to GetComponentButtonById.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    /// <summary>
    /// The default for close is bound at each call site of this wrapper, so callers get false here
    /// whatever default the base method declares.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The span overload below calls this pointer overload and repeats its a3 and a4 defaults, so
    /// the two signatures must be kept in step.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    /// <summary>
    /// Member order has no effect on layout. Only FieldOffset decides where data sits, so methods
    /// can be reordered freely.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;
    /// <summary>
    /// The setter writes through to the embedded base, which changes the window's memory directly.
    /// </summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    public bool IsReady => AtkUnitBase.IsReady;
    /// <summary>
    /// With no UnscopedRef, C# ref-safety rules prevent this span from pointing into this struct's
    /// own storage.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    /// <summary>
    /// The span is pinned only while the pointer overload runs, and only its first byte's address
    /// is passed. An empty span gives a null pointer, and the length never reaches the callee.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) { fixed (byte* ptr = name) return LoadUldByName(ptr, a3, a4); }
    /// <summary>
    /// UnscopedRef allows a span into this struct's own memory, valid only while the struct stays
    /// alive and unmoved. OperationGuides below follows the same rule.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase.Name;
    public string NameString { get => AtkUnitBase.NameString; set => AtkUnitBase.NameString = value; }
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
