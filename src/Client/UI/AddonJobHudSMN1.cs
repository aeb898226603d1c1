/*
 * Gives AddonJobHudSMN1 the members of the unit base it embeds, so callers can use this struct
 * directly instead of reaching through AddonJobHud.AtkUnitBase. Each method and property passes
 * arguments and results straight through, so reads and writes land on the same memory as the
 * embedded unit base. The only added logic is in the string and byte-span overloads of
 * LoadUldByName, LoadAddonConfig and SaveAddonConfig. Those overloads turn a name into a pinned
 * UTF-8 pointer and then call the matching pointer overload.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

public unsafe partial struct AddonJobHudSMN1 {
    /// <summary>
    /// Static, so it reads no instance field and can be called without an addon pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Runs the embedded unit base's destructor on this struct's own memory, since the job HUD
    /// starts at offset 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AddonJobHud.AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AddonJobHud.AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AddonJobHud.AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// The flag is forwarded unchanged, and the base decides what it selects.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// These lookups return the base's pointer as is, with no null check or cast added here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// close defaults to false and is forwarded unchanged, as are the count and the values pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Both returnValue and the base's returned pointer pass through untouched, so the caller owns
    /// the result buffer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AddonJobHud.AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AddonJobHud.AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AddonJobHud.AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The defaults a3 = 0 and a4 = 6 are repeated on the string and span overloads below, so all
    /// three entry points agree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0x0, uint a4 = 0x6) => AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AddonJobHud.AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AddonJobHud.AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AddonJobHud.AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AddonJobHud.AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// outWidth and outHeight are written by the base, not here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only: it has no setter, unlike the flags below.
    /// </summary>
    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    /// <summary>
    /// Each flag getter and setter goes straight to the base property, so a value set here is seen
    /// through AddonJobHud.AtkUnitBase and the reverse.
    /// </summary>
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

    /// <summary>
    /// Same pass-through pattern as the flags, but with a uint value.
    /// </summary>
    public uint DepthLayer {
        get => AddonJobHud.AtkUnitBase.DepthLayer;
        set => AddonJobHud.AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// The span comes from the base unchanged, and this wrapper makes no copy of the values.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Gets the current visibility state of the unit base.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState {
        get => AddonJobHud.AtkUnitBase.VisibilityState;
        set => AddonJobHud.AtkUnitBase.VisibilityState = value;
    }

    /// <summary>
    /// Pairs with VisibilityState above and is forwarded the same way, with its own backing field
    /// on the base.
    /// </summary>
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

    /// <summary>
    /// Encodes the name as null-terminated UTF-8 and calls the pointer overload. For example, "abc"
    /// counts 3 bytes and fits the 512-byte stack buffer, with index 3 set to 0. A null string
    /// makes GetByteCount throw before any buffer is made.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0x0, uint a4 = 0x6) {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        // Names under 512 bytes use one fixed stack buffer. At 511 bytes the terminator still fits
        // at index 511, while 512 bytes moves to a heap array of 513 bytes so the terminator has
        // room.
        Span<byte> span = byteLength >= 512 ? new byte[byteLength + 1] : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The terminator is written explicitly, because the heap array is sized exactly and the
        // stack buffer is not cleared.
        span[byteLength] = 0;
        // Pinning keeps a heap array from moving while the base holds the raw pointer during the
        // call.
        fixed (byte* raw = &span.GetPinnableReference()) {
            return LoadUldByName(raw, a3, a4);
        }
    }

    /// <summary>
    /// The span is pinned and passed unchanged, with no terminator added, so the caller must
    /// include the trailing zero byte. An empty span pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0x0, uint a4 = 0x6) {
        fixed (byte* raw = &name.GetPinnableReference()) {
            return LoadUldByName(raw, a3, a4);
        }
    }

    /// <summary>
    /// Same encoding path as the string LoadUldByName: count the bytes, choose a stack or heap
    /// buffer, write the terminator, then pin. The width and height pointers are passed straight
    /// through to the base.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength >= 512 ? new byte[byteLength + 1] : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;
        fixed (byte* raw = &span.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, raw, isInitialLoad);
        }
    }

    /// <summary>
    /// No terminator is appended, so the span must already end in a zero byte.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* raw = &name.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, raw, isInitialLoad);
        }
    }

    /// <summary>
    /// Builds the null-terminated UTF-8 name the same way as the other string overloads, then
    /// forwards a2 and a3 unchanged.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength >= 512 ? new byte[byteLength + 1] : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;
        fixed (byte* raw = &span.GetPinnableReference()) {
            SaveAddonConfig(raw, a2, a3);
        }
    }

    /// <summary>
    /// Pins the caller's bytes as they are, so they must already be null-terminated.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* raw = &name.GetPinnableReference()) {
            SaveAddonConfig(raw, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own storage. It is valid only while that
    /// storage is, so it must not outlive the addon.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;

    /// <summary>
    /// The string form of Name, read and written through the base property.
    /// </summary>
    public string NameString {
        get => AddonJobHud.AtkUnitBase.NameString;
        set => AddonJobHud.AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// Like Name, these spans view the struct's memory directly, so changing an element changes the
    /// addon.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase.AdditionalMoveableNodes;

    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase.AdditionalFocusableNodes;

    [UnscopedRef] public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;
}
