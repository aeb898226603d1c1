/*
 * Exposes the native UI addon registered under the name JobHudMNK0 as a struct that overlays 0x4A8
 * bytes of memory and embeds an AddonJobHud at offset zero. Every property and method here
 * forwards to the AtkUnitBase inside that AddonJobHud, except GetGlobalUIScale, which calls
 * AtkUnitBase statically. Callers get the base window's operations without reaching through two
 * levels of fields. The members read and write the embedded fields in place, so they act on
 * whatever memory the struct overlays.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x4A8)]
[Addon("JobHudMNK0")]
[GenerateInterop]
public unsafe partial struct AddonJobHudMNK0 {
    /// <summary>
    /// Offset zero means a pointer to this struct is also a valid pointer to its AddonJobHud; the
    /// bytes past that base, up to 0x4A8, have no named fields here.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    public uint DepthLayer => AddonJobHud.AtkUnitBase.DepthLayer;

    /// <summary>
    /// The setter writes straight through to the base window's field, so anything reading the same
    /// native object sees the change.
    /// </summary>
    public bool IsVisible {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef lets the returned span point into this struct's own storage, so the span is
    /// valid only while that memory stays alive and in place.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;

    public string NameString {
        get => AddonJobHud.AtkUnitBase.NameString;
        set => AddonJobHud.AtkUnitBase.NameString = value;
    }

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;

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
    /// This is a static call rather than one through the embedded instance, so the result does not
    /// depend on this addon's data.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Forwards to GetComponentButtonById and returns the button component, as its return type
    /// shows, not a node.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// valueCount should match the number of AtkValue entries at values; close defaults to false
    /// and is passed through unchanged.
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
    /// The name pointer is passed unchanged. The defaults a3 = 0 and a4 = 6 are repeated in the
    /// span overload below, so both entry points behave alike.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Pins the span with fixed so the garbage collector cannot move it during the native call,
    /// then delegates to the pointer overload. The pin ends when the block exits. An empty span
    /// yields a null pointer, which is passed on as is.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* namePtr = name) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Follows the same count-plus-pointer convention as FireCallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// The deltas are passed by pointer, so the base call receives the addresses of the caller's
    /// shorts, not copies.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AddonJobHud.AtkUnitBase.ContainsNode(node);

    /// <summary>
    /// Unlike GetComponentByNodeId, this returns the AtkComponentNode itself rather than an
    /// AtkComponentBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
}
