/*
 * Exposes the AtkUnitBase API on AddonJobHudGFF0 by forwarding each member to the AtkUnitBase
 * reached through its AddonJobHud member, so callers can treat this addon as a unit base without
 * writing out that path. Each wrapper is a one-line pass-through, and the methods are marked for
 * aggressive inlining; none adds checks, state or call order of its own. GetGlobalUIScale is the
 * exception: it calls AtkUnitBase statically, with no instance. The ReadOnlySpan overload of
 * LoadUldByName pins the span and passes its pointer to the byte-pointer overload.
 * GetButtonNodeById forwards to GetComponentButtonById. Name and OperationGuides carry
 * UnscopedRef, which lets them return spans tied to this struct's own storage, so those spans must
 * not outlive it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game.UI;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

public unsafe partial struct AddonJobHudGFF0 {
    /// <inheritdoc cref="AtkUnitBase.Destructor"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AddonJobHud.AtkUnitBase.Destructor();
    /// <inheritdoc cref="AtkUnitBase.GetScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScale() => AddonJobHud.AtkUnitBase.GetScale();
    /// <inheritdoc cref="AtkUnitBase.SetSize"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetSize(ushort width, ushort height) => AddonJobHud.AtkUnitBase.SetSize(width, height);
    /// <inheritdoc cref="AtkUnitBase.GetScaledWidth"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledWidth(bool getScaledWidth) => AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);
    /// <inheritdoc cref="AtkUnitBase.GetScaledHeight"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledHeight(bool getScaledHeight) => AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);
    /// <inheritdoc cref="AtkUnitBase.GetGlobalUIScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    /// <inheritdoc cref="AtkUnitBase.GetNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetTextNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkTextNode* GetTextNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetImageNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkImageNode* GetImageNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetComponentButtonById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetButtonNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetComponentListById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetComponentByNodeId"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    /// <inheritdoc cref="AtkUnitBase.FireCallbackInt"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    /// <inheritdoc cref="AtkUnitBase.FireCallback"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);
    /// <inheritdoc cref="AtkUnitBase.UpdateCollisionNodeList"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    /// <inheritdoc cref="AtkUnitBase.SetFocusNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AddonJobHud.AtkUnitBase.SetFocusNode(node, a3, a4);
    /// <inheritdoc cref="AtkUnitBase.SubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    /// <inheritdoc cref="AtkUnitBase.UnsubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <inheritdoc cref="AtkUnitBase.LoadUldByName"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);
    /// <inheritdoc cref="AtkUnitBase.LoadUldByName"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) { fixed (byte* namePtr = &name.GetPinnableReference()) return LoadUldByName(namePtr, a3, a4); }
    /// <inheritdoc cref="AtkUnitBase.SetOpenTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    /// <inheritdoc cref="AtkUnitBase.SetCloseTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    /// <inheritdoc cref="AtkUnitBase.SetAtkValues"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);
    /// <inheritdoc cref="AtkUnitBase.MoveDelta"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);
    /// <inheritdoc cref="AtkUnitBase.ContainsNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AddonJobHud.AtkUnitBase.ContainsNode(node);
    /// <inheritdoc cref="AtkUnitBase.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.DepthLayer"/>
    public uint DepthLayer => AddonJobHud.AtkUnitBase.DepthLayer;

    /// <inheritdoc cref="AtkUnitBase.IsVisible"/>
    public bool IsVisible { get => AddonJobHud.AtkUnitBase.IsVisible; set => AddonJobHud.AtkUnitBase.IsVisible = value; }

    /// <inheritdoc cref="AtkUnitBase.IsReady"/>
    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    /// <inheritdoc cref="AtkUnitBase.AtkValuesSpan"/>
    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    /// <inheritdoc cref="AtkUnitBase.Name"/>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;

    /// <inheritdoc cref="AtkUnitBase.NameString"/>
    public string NameString {
        // Each read goes through to the base unit, and nothing is cached in this struct. The
        // result is whatever AtkUnitBase.NameString returns at that moment, so two reads can
        // differ if the base unit's name changes between them. This is the same base unit whose
        // raw bytes the Name span above exposes.
        get => AddonJobHud.AtkUnitBase.NameString;
        // The assigned string is handed directly to AtkUnitBase.NameString, and no length,
        // encoding or null check happens here. Any such rule, and what happens when the value does
        // not fit, is decided entirely by that setter on the base unit.
        set => AddonJobHud.AtkUnitBase.NameString = value;
    }

    /// <inheritdoc cref="AtkUnitBase.OperationGuides"/>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;
}
