/*
 * Maps a native UI window's memory as a 0x248-byte struct and exposes it to managed code. The
 * common window base sits at offset 0 and a managed-interface part sits at 0x238. Each method and
 * property forwards to one of those two embedded fields, either directly or, for the span overload
 * of LoadUldByName, through the pointer overload. Callers can therefore use the dialogue as its
 * base without casting, and all state stays in the struct's own memory, which the forwarders read
 * and write in place.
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
[StructLayout(LayoutKind.Explicit, Size = 0x248)]
[Addon("Dialogue")]
public unsafe partial struct AddonDialogue {
    /// <summary>
    /// The base must stay at offset 0. Explicit layout maps fields straight onto native memory, so
    /// moving it would make every forwarder below read the wrong bytes. Because it is a field
    /// reached through this rather than a copy, calls made through it act on the dialogue's own
    /// memory.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    /// <summary>
    /// Placed at 0x238, which leaves 0x10 bytes before the 0x248 struct end. Only ManagedHide and
    /// GetManagedUnitBase go through this field.
    /// </summary>
    [FieldOffset(0x238)] public AtkManagedInterface AtkManagedInterface;

    /// <summary>
    /// Each one-line forwarder from here down passes its arguments unchanged to the matching
    /// AtkUnitBase member. AggressiveInlining asks the JIT to remove the extra call layer.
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
    /// The target name differs from this wrapper's name: it calls GetComponentButtonById, so a
    /// search for one name will not find the other.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    /// <summary>
    /// The default close = false is compiled into each caller of this wrapper, whatever default the
    /// base method declares. Changing it here affects only callers that are recompiled against it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The span overload below repeats the defaults a3 = 0 and a4 = 6. Changing one signature
    /// without the other makes the two overloads behave differently when arguments are omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    /// <summary>
    /// Unlike the other methods, this one and GetManagedUnitBase go through the field at 0x238, not
    /// the base at 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void ManagedHide() => AtkManagedInterface.ManagedHide();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkUnitBase* GetManagedUnitBase() => AtkManagedInterface.GetManagedUnitBase();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    public uint DepthLayer => AtkUnitBase.DepthLayer;
    /// <summary>
    /// The setter writes straight through to the base field, so it changes the window's memory
    /// rather than a cached value.
    /// </summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    public bool IsReady => AtkUnitBase.IsReady;
    /// <summary>
    /// This property has no UnscopedRef. Under C# ref-safety rules, the span it returns therefore
    /// cannot be tied to this struct's own storage, unlike Name and OperationGuides below.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    /// <summary>
    /// fixed pins the span only for the duration of the call and passes the address of its first
    /// byte. An empty span yields a null pointer. The length is not passed on, so the callee
    /// receives only the address.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) { fixed (byte* ptr = name) return LoadUldByName(ptr, a3, a4); }
    /// <summary>
    /// UnscopedRef lets this property return a span into the struct's own memory. The span is valid
    /// only while the dialogue it was read from stays alive and in place, and the same holds for
    /// OperationGuides.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase.Name;
    public string NameString { get => AtkUnitBase.NameString; set => AtkUnitBase.NameString = value; }
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
