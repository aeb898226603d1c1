/*
 * Exposes the members of AtkUnitBase directly on the ItemInspectionList addon by forwarding each
 * call to the embedded base field. The addon uses a 0x1248-byte explicit layout with that base at
 * offset zero, so a pointer to the addon and a pointer to its base start at the same address. Each
 * method passes its arguments through unchanged and returns the base's result. Properties read the
 * base's state, and IsVisible and NameString also write it. The span overload of LoadUldByName
 * pins the caller's buffer and then reuses the pointer overload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Addon object for ItemInspectionList.
/// </summary>
[GenerateInterop]
[Addon("ItemInspectionList")]
[StructLayout(LayoutKind.Explicit, Size = 0x1248)]
public unsafe partial struct AddonItemInspectionList {
    /// <summary>
    /// The base addon.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// A struct instance method receives this by reference, so this call reaches the AtkUnitBase
    /// field of this same instance and not a copy. The same holds for every forwarder below, as
    /// long as the addon itself is used in place, for example through a pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>
    /// Width and height are ushort, so each can range from 0 to 65535, and they reach the base
    /// without conversion.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// The node lookups below all take a uint node id and return exactly the pointer the base
    /// method of the same name yields.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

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

    /// <summary>
    /// Hands back the base's byte result as is, without turning it into a bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// When the caller omits close, it defaults to false before being passed on.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// When omitted, a3 and a4 default to false and 0 and are forwarded as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The span overload further down funnels into this pointer overload. When omitted, a3 defaults
    /// to 0 and a4 to 6.
    /// </summary>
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// A read-only view of the base's depth layer, with no setter on this struct.
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Both accessors go straight to the base, so setting this changes the base field inside the
    /// addon itself.
    /// </summary>
    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// The span comes from the base unchanged, so writes through it change whatever memory the
    /// base's span covers.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Lets callers pass the name as a byte span, for example a UTF-8 literal, without pinning it
    /// themselves.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        // The fixed statement pins the span only for this block, so the pointer must not be kept
        // after the call returns. An empty span yields a null pointer here.
        fixed (byte* namePtr = name) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// UnscopedRef lets the span from the base, which may refer to this instance's own memory,
    /// escape the property. Do not keep it longer than the addon instance lives.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase.Name;

    /// <summary>
    /// Both the getter and the setter forward to the base with no conversion on this struct.
    /// </summary>
    public string NameString {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// Like Name, this span is allowed to escape by UnscopedRef and must not outlive the addon
    /// instance.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
