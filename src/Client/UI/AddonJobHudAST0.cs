/*
 * Lets code that holds a pointer to this addon's native memory use the base-window API directly.
 * The layout is fixed at 0x400 bytes with an AddonJobHud at offset 0x000. Most members forward in
 * one step to that field's AtkUnitBase, so reads, writes and calls all act on the embedded base in
 * place. The struct keeps no state of its own. The span overload of LoadUldByName pins its bytes
 * and defers to the pointer overload, and GetGlobalUIScale needs no instance at all.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Size 0x400 fixes the struct's footprint, so pointer arithmetic or arrays over this type step by
/// 0x400 bytes.
/// </summary>
[Addon("JobHudAST0")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x400)]
public unsafe struct AddonJobHudAST0 {
    /// <summary>
    /// Because this sits at 0x000, a pointer to this struct is also a pointer to its AddonJobHud.
    /// The forwarders reach this field through the struct's own this-reference, so they act on this
    /// storage; called on a copied struct, they would act on the copy.
    /// </summary>
    [FieldOffset(0x000)] public AddonJobHud AddonJobHud;

    public uint DepthLayer { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DepthLayer; }

    /// <summary>
    /// The visibility state of the node.
    /// </summary>
    public bool IsVisible {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.IsVisible;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.IsReady; }

    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The name of the node.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;

    /// <summary>
    /// The name of the node, decoded as a UTF8 string.
    /// </summary>
    public string NameString {
        get => AddonJobHud.AtkUnitBase.NameString;
        set => AddonJobHud.AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// UnscopedRef lets the property return a span that can refer to this struct's own storage; it
    /// stays valid only as long as that memory does, so it should not be kept past the addon's
    /// lifetime.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() =>
        AddonJobHud.AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() =>
        AddonJobHud.AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) =>
        AddonJobHud.AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) =>
        AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) =>
        AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Calls the static AtkUnitBase.GetGlobalUIScale rather than going through the embedded field,
    /// so the result is the same for every instance, unlike GetScale.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() =>
        AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Forwards to the base's GetComponentButtonById, returning the button component for that node
    /// id rather than a node pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Sends a single int and returns the base's bool unchanged; to send several values or to close
    /// in the same call, use FireCallback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) =>
        AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// values is a raw pointer with a separate count, so valueCount must not exceed the entries
    /// readable there; close defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) =>
        AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) =>
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0U) => 
        AddonJobHud.AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) =>
        AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) =>
        AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6U) =>
        AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Span overload for names held as bytes, such as a u8 literal; it keeps the same a3 and a4
    /// defaults as the pointer overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6U) {
        // fixed pins the first byte so the garbage collector cannot move it during the call, and
        // an empty span pins to a null pointer. Only the start address is passed and the length is
        // dropped, so the end of the name must be found from the bytes themselves; u8 literals
        // carry a trailing zero past their length.
        fixed (byte* ptr = &name.GetPinnableReference())
        {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) =>
        AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) =>
        AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) =>
        AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Both pointers must point to readable shorts for the duration of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) =>
        AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Returns the base's answer unchanged; nothing here checks which addon the node came from.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) =>
        AddonJobHud.AtkUnitBase.ContainsNode(node);


    /// <summary>
    /// Get a custom node by its NodeId.
    /// </summary>
    /// <param name="nodeId">Id of the node</param>
    /// <returns>pointer to retrieved <see cref="AtkComponentNode"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) =>
        AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
}
