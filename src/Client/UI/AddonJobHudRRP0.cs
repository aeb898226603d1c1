/*
 * Exposes the JobHudRRP0 addon as a 0x410-byte struct that places an AddonJobHud at offset zero.
 * Every instance member reaches the AtkUnitBase held inside that AddonJobHud. Methods and
 * properties pass their arguments straight to that embedded AtkUnitBase, so reads and writes land
 * in the memory the base type uses, and no state is kept here. The string and byte-span overloads
 * of LoadUldByName, LoadAddonConfig and SaveAddonConfig convert or pin the name, then call the
 * pointer overloads. NameString encodes and decodes the fixed name buffer held by the base.
 */
using System;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Attributes;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("JobHudRRP0")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x410)]
public unsafe partial struct AddonJobHudRRP0 {
    /// <summary>
    /// Sits at offset zero, so the address of this struct is also the address of its AddonJobHud.
    /// It is the only field declared here, and every forwarding member below goes through its
    /// AtkUnitBase.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// Static, so it needs no addon instance and calls the AtkUnitBase static directly.
    /// AggressiveInlining on this and the other wrappers asks the JIT to fold each one into a
    /// direct call on the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() {
        return AtkUnitBase.GetGlobalUIScale();
    }

    /// <summary>
    /// Runs the base destructor on the embedded AtkUnitBase; this struct declares no field of its
    /// own to tear down.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() {
        AddonJobHud.AtkUnitBase.Destructor();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() {
        return AddonJobHud.AtkUnitBase.GetScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) {
        AddonJobHud.AtkUnitBase.SetSize(width, height);
    }

    /// <summary>
    /// The flag is passed through unchanged, and the base decides what the returned width is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) {
        return AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) {
        return AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);
    }

    /// <summary>
    /// This and the following lookups return whatever pointer the base finds for the id, with no
    /// check or cast added here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) {
        return AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    }

    /// <summary>
    /// The count and the values pointer go to the base as a pair. Close defaults to false, so the
    /// addon is only asked to close when a caller opts in.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) {
        return AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);
    }

    /// <summary>
    /// The caller supplies returnValue, and the base's returned pointer is handed back as is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) {
        return AddonJobHud.AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) {
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) {
        return AddonJobHud.AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) {
        AddonJobHud.AtkUnitBase.SetComponentFocusNode(component);
    }

    /// <summary>
    /// Subscribe and Unsubscribe take the same type and index pair, so a caller undoing a
    /// subscription should pass the values it subscribed with.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) {
        AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) {
        AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }

    /// <summary>
    /// Pointer overload that the string and span overloads further down end in; a3 and a4 default
    /// to 0 and 6 here and in those overloads.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) {
        AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) {
        AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) {
        return AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) {
        return AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) {
        return AddonJobHud.AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) {
        return AddonJobHud.AtkUnitBase.SetOperationGuide(operationGuide);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) {
        return AddonJobHud.AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) {
        return AddonJobHud.AtkUnitBase.ClearOperationGuide(index);
    }

    /// <summary>
    /// Width and height are written by the base through the out pointers, which the caller owns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) {
        return AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) {
        AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) {
        return AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
    }

    /// <summary>
    /// Read-only; the remaining properties forward both get and set, so assigning them changes the
    /// base's own fields.
    /// </summary>
    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public bool DisableUserClose {
        get => AddonJobHud.AtkUnitBase.DisableUserClose;
        set => AddonJobHud.AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig {
        get => AddonJobHud.AtkUnitBase.DisableAddonConfig;
        set => AddonJobHud.AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation {
        get => AddonJobHud.AtkUnitBase.EnableTextNodePopulation;
        set => AddonJobHud.AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter {
        get => AddonJobHud.AtkUnitBase.EnableFilter;
        set => AddonJobHud.AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling {
        get => AddonJobHud.AtkUnitBase.DisableUserScaling;
        set => AddonJobHud.AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer {
        get => AddonJobHud.AtkUnitBase.DepthLayer;
        set => AddonJobHud.AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// The span comes from the base, so it views the base's values rather than a copy.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState {
        get => AddonJobHud.AtkUnitBase.VisibilityState;
        set => AddonJobHud.AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        get => AddonJobHud.AtkUnitBase.AppliedVisibilityState;
        set => AddonJobHud.AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState {
        get => AddonJobHud.AtkUnitBase.LoadState;
        set => AddonJobHud.AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability {
        get => AddonJobHud.AtkUnitBase.DisableFocusability;
        set => AddonJobHud.AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow {
        get => AddonJobHud.AtkUnitBase.DisableFocusOnShow;
        set => AddonJobHud.AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled {
        get => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled;
        set => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition {
        get => AddonJobHud.AtkUnitBase.DisableHideTransition;
        set => AddonJobHud.AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects {
        get => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects;
        set => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu {
        get => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu;
        set => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen {
        get => AddonJobHud.AtkUnitBase.DisableShowOnOpen;
        set => AddonJobHud.AtkUnitBase.DisableShowOnOpen = value;
    }

    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        // The UTF-8 length decides where the terminator goes. For example, a 10-byte name fits the
        // 512-byte stack buffer with its zero at index 10, while a 600-byte name gets a 601-byte
        // heap array with its zero at index 600.
        var count = Encoding.UTF8.GetByteCount(name);
        // Allocate space for the null terminator
        Span<byte> span = count <= 511 ? stackalloc byte[512] : new byte[count + 1];
        Encoding.UTF8.GetBytes(name, span);
        // Writes the terminator right after the encoded bytes. In the stack case, the bytes past
        // it are never read through the pointer.
        span[count] = 0;
        // Pins the buffer so the pointer stays valid during the call; a heap array could otherwise
        // move.
        fixed (byte* ptr = &span.GetPinnableReference()) {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// Unlike the string overload, no zero byte is appended here, so any terminator must already be
    /// in the span. An empty span pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* ptr = &name.GetPinnableReference()) {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// Same encode, terminate and pin steps as the string LoadUldByName, ending in the pointer
    /// overload of LoadAddonConfig.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var count = Encoding.UTF8.GetByteCount(name);
        // Allocate space for the null terminator
        Span<byte> span = count <= 511 ? stackalloc byte[512] : new byte[count + 1];
        Encoding.UTF8.GetBytes(name, span);
        span[count] = 0;
        fixed (byte* ptr = &span.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// Passes the span's bytes as they are, with no terminator added; an empty span gives a null
    /// pointer.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* ptr = &name.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// Encodes the name into a zero-terminated buffer the same way as the other string overloads,
    /// then saves through the pointer overload.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var count = Encoding.UTF8.GetByteCount(name);
        // Allocate space for the null terminator
        Span<byte> span = count <= 511 ? stackalloc byte[512] : new byte[count + 1];
        Encoding.UTF8.GetBytes(name, span);
        span[count] = 0;
        fixed (byte* ptr = &span.GetPinnableReference()) {
            SaveAddonConfig(ptr, a2, a3);
        }
    }

    /// <summary>
    /// The span is pinned only for the duration of the call and must carry its own terminator.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* ptr = &name.GetPinnableReference()) {
            SaveAddonConfig(ptr, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets this struct member return a span over its own storage, so the span is only
    /// valid while this struct is.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase._name;

    public string NameString {
        // Decodes bytes from the start of the name buffer up to the first zero byte, so the
        // terminator written by the setter marks the end of the name.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase._name[0])));
        set {
            // Allows at most 31 UTF-8 bytes, leaving room for the terminator within the 32-byte
            // limit passed to the helper. Longer values are rejected before any byte is written.
            if (Encoding.UTF8.GetByteCount(value) > (32 - 1)) ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // GetBytes returns the count written, and that index receives the zero. For example,
            // "Abc" fills indexes 0 to 2 and puts the terminator at 3.
            AddonJobHud.AtkUnitBase._name[Encoding.UTF8.GetBytes(value, AddonJobHud.AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// Both node spans view the base's pointer arrays in place, so writing an element changes the
    /// base's entry.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Views the base's operation guide array in place; SetOperationGuide and ClearOperationGuide
    /// above also act on the base.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;
}
