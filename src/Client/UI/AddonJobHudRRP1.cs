/*
 * Gives the JobHudRRP1 addon a fixed native layout of 0x4A8 bytes that begins with an embedded
 * AddonJobHud, and lets callers use unit-base functionality directly on this type. Apart from the
 * string and byte-span overloads, every instance method and property outside the nested structs
 * forwards unchanged to AddonJobHud.AtkUnitBase. State read or written here is therefore the unit
 * base's own state, with no separate copy to keep in sync. The string overloads of LoadUldByName,
 * LoadAddonConfig and SaveAddonConfig encode the name to zero-terminated UTF-8, pin it and pass it
 * to the CStringPointer overloads, while the byte-span overloads only pin. Two nested structs,
 * DeathGauge and DeathGaugeSimple, lay out inline arrays of shroud stacks and expose them as
 * spans.
 */
using System;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Attributes;
using System.Runtime.CompilerServices;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x4A8)]
[Addon("JobHudRRP1")]
public unsafe partial struct AddonJobHudRRP1
{
    /// <summary>
    /// Placed at offset 0, so this struct and its AddonJobHud share one address, and every instance
    /// member below reaches the unit base in place through this field.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// Static, so it reads no instance data and calls the static AtkUnitBase method;
    /// AggressiveInlining on this and the following wrappers asks the JIT to inline each one-line
    /// forward.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);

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
    /// The string and byte-span overloads below end up calling this CStringPointer overload; a3 and
    /// a4 default to 0 and 6 in all three forms and are passed on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);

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
    /// The string and span overloads below end up calling this overload; outWidth and outHeight are
    /// handed through untouched, so the caller must supply pointers the unit base can use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only here: there is no setter to forward to the unit base.
    /// </summary>
    public bool IsReady {
        get => AddonJobHud.AtkUnitBase.IsReady;
    }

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
    /// Read-only property, but Span&lt;T&gt; refers to existing memory, so writing an element
    /// through the returned span changes the unit base's value in place.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan
    {
        get => AddonJobHud.AtkUnitBase.AtkValuesSpan;
    }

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

    public bool DisableShowOnOpen
    {
        get => AddonJobHud.AtkUnitBase.DisableShowOnOpen;
        set => AddonJobHud.AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Encodes name to UTF-8 with a trailing zero byte so the callee gets a C-style string; a null
    /// name throws from Encoding.UTF8.GetByteCount before any buffer is made.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // byteCount counts bytes, not chars, and the terminator needs one more. For "Foo",
        // byteCount is 3 and the 512-byte stack buffer is used; 511 is the largest count that
        // still leaves room for bytes[511] = 0. A 600-byte name instead gets a 601-byte heap
        // array.
        var bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        
        // Writes exactly byteCount bytes at the front of the buffer; whatever lies after them in a
        // stack buffer does not matter, because the zero written next ends the string.
        Encoding.UTF8.GetBytes(name.AsSpan(), bytes);
        bytes[byteCount] = 0; // null terminate
        
        // Pinning gives a stable address for a heap array the GC could otherwise move; the pointer
        // is valid only until the fixed statement ends, so the callee must not keep it after
        // returning.
        fixed (byte* pBytes = &bytes.GetPinnableReference())
            return LoadUldByName(pBytes, a3, a4);
    }

    /// <summary>
    /// Adds no terminator, so the caller's span must already be zero-terminated, for example a
    /// UTF-8 literal such as "Name"u8, which is followed in memory by a zero byte; an empty span
    /// pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference()) 
            return LoadUldByName(namePtr, a3, a4);
    }

    /// <summary>
    /// Uses the same encode, terminate and pin steps as the string LoadUldByName, then calls the
    /// CStringPointer overload with the out pointers unchanged.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Same buffer rule: up to 511 encoded bytes use the 512-byte stack buffer, and longer
        // names get a heap array one byte larger than the count.
        var bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        
        Encoding.UTF8.GetBytes(name.AsSpan(), bytes);
        bytes[byteCount] = 0; // null terminate

        fixed (byte* pBytes = &bytes.GetPinnableReference()) 
            return LoadAddonConfig(outWidth, outHeight, pBytes, isInitialLoad);
    }

    /// <summary>
    /// As with the span LoadUldByName, no zero byte is appended, so the span must carry its own
    /// terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* namePtr = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
    }

    /// <summary>
    /// Runs the same encode, terminate and pin sequence and ends in the void CStringPointer
    /// overload, so there is no result to return; a2 and a3 pass through unchanged.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        
        Encoding.UTF8.GetBytes(name.AsSpan(), bytes);
        bytes[byteCount] = 0; // null terminate

        fixed (byte* pBytes = &bytes.GetPinnableReference()) 
            SaveAddonConfig(pBytes, a2, a3);
    }

    /// <summary>
    /// The caller must zero-terminate the span, as with the other span overloads.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
            SaveAddonConfig(namePtr, a2, a3);
    }

    /// <summary>
    /// UnscopedRef lets a struct instance member return a span over storage reached through this;
    /// the span stays valid only while this addon's memory does.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase.Name;

    /// <summary>
    /// Both getting and setting go through the unit base's NameString, so the text form and the
    /// Name bytes above describe the same storage.
    /// </summary>
    public string NameString {
        get => AddonJobHud.AtkUnitBase.NameString;
        set => AddonJobHud.AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// Returns a span over the unit base's own pointer array, under the same lifetime rule as Name;
    /// entries written through it change the unit base directly.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase.AdditionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase.AdditionalFocusableNodes;

    /// <summary>
    /// Like the node spans, this exposes the unit base's operation guides in place, so changes made
    /// through it affect the guides that SetOperationGuide and ClearOperationGuide work on.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase.OperationGuides;

    [GenerateInterop]
    [StructLayout(LayoutKind.Explicit, Size = 0x118)]
    public unsafe partial struct DeathGauge {
        /// <summary>
        /// Returns a span over the inline _shroudStacks storage, so it needs UnscopedRef and lasts
        /// only as long as the containing gauge.
        /// </summary>
        [UnscopedRef]
        public Span<ShroudStack> ShroudStacks => _shroudStacks;

        /// <summary>
        /// The stacks are stored inline at the very start of the 0x118-byte gauge; ShroudStack
        /// declares no fields, so this code gives no per-stack layout.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray5<ShroudStack> _shroudStacks;
    }

    [GenerateInterop]
    [StructLayout(LayoutKind.Explicit, Size = 0xd8)]
    public unsafe partial struct DeathGaugeSimple {
        /// <summary>
        /// Same pattern as DeathGauge.ShroudStacks, over the simple variant's storage.
        /// </summary>
        [UnscopedRef]
        public Span<ShroudStackSimple> ShroudStacks => _shroudStacks;

        /// <summary>
        /// The simple stacks are stored inline at offset 0 of the 0xd8-byte gauge, with no fields
        /// declared per stack.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray5<ShroudStackSimple> _shroudStacks;
    }

    /// <summary>
    /// One shroud stack of the death gauge; the addon reads none of its fields.
    /// </summary>
    public struct ShroudStack;

    /// <summary>
    /// One shroud stack of the simple death gauge; the addon reads none of its fields.
    /// </summary>
    public struct ShroudStackSimple;
}
