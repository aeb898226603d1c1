/*
 * Overlays a 0x388-byte native layout whose start holds an AddonJobHud, and gives it the call
 * surface of the AtkUnitBase inside that AddonJobHud. Nearly every method and property is a
 * one-line forward, so calls and writes made through this struct act on the fields embedded at its
 * own address. Overloads that accept a C# string turn it into a zero-terminated UTF-8 buffer, pin
 * that buffer and hand its address to the pointer-taking form. Span overloads pin the given bytes
 * and pass them unchanged. Two nested structs describe gauge layouts that each keep two runs of
 * three component pointers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x388)]
[Addon("JobHudGFF1")]
[GenerateInterop(false)]
public unsafe partial struct AddonJobHudGFF1
{
    /// <summary>
    /// Sits at offset zero, so a pointer to this struct is also a valid pointer to the AddonJobHud;
    /// every forward below goes through this one field.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// Static forward with no instance state, so it can be called without a live addon.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Forwards teardown to the embedded base; like the other forwarders it asks the JIT to inline,
    /// so each call can reduce to the base call at the call site.
    /// </summary>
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

    /// <summary>
    /// Returns the base method's result unchanged; no checks are added here, so any handling of a
    /// missing or unready addon is left to the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// valueCount and values travel together untouched; close defaults to false when omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Passes returnValue through as the first argument and hands back the base's pointer result as
    /// is.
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
    /// Pointer-taking form that the string and span overloads further down end in; a3 and a4 keep
    /// their defaults of 0 and 6 across all three.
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only, unlike most of the flags below, which read and write the base's value directly,
    /// so a set here is seen by any code holding the base.
    /// </summary>
    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public bool DisableUserClose { get => AddonJobHud.AtkUnitBase.DisableUserClose; set => AddonJobHud.AtkUnitBase.DisableUserClose = value; }

    public bool DisableAddonConfig { get => AddonJobHud.AtkUnitBase.DisableAddonConfig; set => AddonJobHud.AtkUnitBase.DisableAddonConfig = value; }

    public bool EnableTextNodePopulation { get => AddonJobHud.AtkUnitBase.EnableTextNodePopulation; set => AddonJobHud.AtkUnitBase.EnableTextNodePopulation = value; }

    public bool EnableFilter { get => AddonJobHud.AtkUnitBase.EnableFilter; set => AddonJobHud.AtkUnitBase.EnableFilter = value; }

    public bool DisableUserScaling { get => AddonJobHud.AtkUnitBase.DisableUserScaling; set => AddonJobHud.AtkUnitBase.DisableUserScaling = value; }

    public uint DepthLayer { get => AddonJobHud.AtkUnitBase.DepthLayer; set => AddonJobHud.AtkUnitBase.DepthLayer = value; }

    public bool IsVisible { get => AddonJobHud.AtkUnitBase.IsVisible; set => AddonJobHud.AtkUnitBase.IsVisible = value; }

    /// <summary>
    /// The span comes straight from the base; its length and lifetime are whatever the base
    /// property gives.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState { get => AddonJobHud.AtkUnitBase.VisibilityState; set => AddonJobHud.AtkUnitBase.VisibilityState = value; }

    public AtkUnitBaseVisibilityState AppliedVisibilityState { get => AddonJobHud.AtkUnitBase.AppliedVisibilityState; set => AddonJobHud.AtkUnitBase.AppliedVisibilityState = value; }

    public AtkUnitBaseLoadState LoadState { get => AddonJobHud.AtkUnitBase.LoadState; set => AddonJobHud.AtkUnitBase.LoadState = value; }

    public bool DisableFocusability { get => AddonJobHud.AtkUnitBase.DisableFocusability; set => AddonJobHud.AtkUnitBase.DisableFocusability = value; }

    public bool DisableFocusOnShow { get => AddonJobHud.AtkUnitBase.DisableFocusOnShow; set => AddonJobHud.AtkUnitBase.DisableFocusOnShow = value; }

    public bool WasLoadUldByNameCalled { get => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled; set => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled = value; }

    public bool DisableHideTransition { get => AddonJobHud.AtkUnitBase.DisableHideTransition; set => AddonJobHud.AtkUnitBase.DisableHideTransition = value; }

    public bool DisableShowHideSoundEffects { get => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects; set => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects = value; }

    public bool EnableTitleBarContextMenu { get => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu; set => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu = value; }

    public bool DisableShowOnOpen { get => AddonJobHud.AtkUnitBase.DisableShowOnOpen; set => AddonJobHud.AtkUnitBase.DisableShowOnOpen = value; }

    /// <summary>
    /// Encodes name as UTF-8 plus one zero byte, then calls the pointer overload with the pinned
    /// buffer; a null name throws from Encoding.UTF8.GetByteCount before any buffer exists.
    /// </summary>
    public unsafe bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);

        // Names of up to 511 bytes use a 512-byte stack buffer, leaving room for the terminator;
        // longer ones get a heap array of byteCount + 1. For example, a 600-byte name gets new
        // byte[601] with its terminator at index 600, while a 3-byte name uses the stack buffer
        // with the zero at index 3.
        Span<byte> sBuffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), sBuffer);
        // The zero goes right after the encoded bytes, so the callee sees exactly the name;
        // anything past it in the 512-byte buffer is not part of the string.
        sBuffer[byteCount] = 0;

        // Pinning keeps a heap buffer from moving while its address is in use; the pointer is
        // valid only inside this block, so the call must stay within it.
        fixed (byte* nameBytes = &sBuffer.GetPinnableReference())
        {
            return LoadUldByName(nameBytes, a3, a4);
        }
    }

    /// <summary>
    /// Pins the caller's bytes and passes their address as is: no terminator is added, so any zero
    /// the callee needs must already be in the span. An empty span pins to a null reference, so the
    /// pointer passed is null.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Same encode, terminate and pin steps as the string LoadUldByName; outWidth and outHeight are
    /// handed on untouched for the pointer form to fill or read.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);

        Span<byte> sBuffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), sBuffer);
        sBuffer[byteCount] = 0;

        fixed (byte* nameBytes = &sBuffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, nameBytes, isInitialLoad);
        }
    }

    /// <summary>
    /// Span variant: the caller's bytes reach the pointer form without an added terminator, as in
    /// the span LoadUldByName.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Same encoding path as the other string overloads; the pointer form returns nothing, so
    /// neither does this.
    /// </summary>
    public unsafe void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);

        Span<byte> sBuffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), sBuffer);
        sBuffer[byteCount] = 0;

        fixed (byte* nameBytes = &sBuffer.GetPinnableReference())
        {
            SaveAddonConfig(nameBytes, a2, a3);
        }
    }

    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Spans the base's fixed name buffer; UnscopedRef lets the span refer to this struct's own
    /// storage, so it stays valid only while this struct stays where it is.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase._name;

    public unsafe string NameString
    {
        // Decodes bytes up to the first zero; the setter's forced zero at index 31 keeps that zero
        // inside the buffer.
        get => global::System.Text.Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase._name[0])));
        set
        {
            // Rejects values needing more than 31 UTF-8 bytes, reporting the 32-byte buffer size;
            // the check comes before any write, so a rejected value leaves the old name intact.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // Encodes straight into the buffer; a 4-byte value such as "Test" gives written = 4
            // and then a zero at index 4.
            var written = global::System.Text.Encoding.UTF8.GetBytes(value.AsSpan(), AddonJobHud.AtkUnitBase._name);
            if (written < 32)
                AddonJobHud.AtkUnitBase._name[written] = 0;
            // Forces the final byte to zero in every case; with a 31-byte value, written is 31 and
            // both this and the previous step write index 31.
            AddonJobHud.AtkUnitBase._name[31] = 0;
        }
    }

    /// <summary>
    /// Span over the base's fixed array of node pointers; entries can be read or replaced through
    /// it in place.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Span over the base's OperationGuide entries, aliasing the base's storage in the same way as
    /// Name.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;

    [StructLayout(LayoutKind.Explicit, Size = 0x70)]
    [GenerateInterop(false)]
    public partial struct AddersgallGauge
    {
        /// <summary>
        /// Exposes the three-entry array at 0x40 as a span that aliases this struct's memory, so
        /// writing an entry changes the gauge data in place.
        /// </summary>
        [UnscopedRef]
        public Span<Pointer<AtkComponentBase>> AddersgallGem
        {
            get => _addersgallGem;
        }

        [UnscopedRef]
        public Span<Pointer<AtkComponentBase>> AdderstingGem
        {
            get => _adderstingGem;
        }

        /// <summary>
        /// With 8-byte pointers this array covers 0x40 to 0x58, exactly where the next array
        /// starts.
        /// </summary>
        [FieldOffset(0x40), FixedSizeArray] internal FixedSizeArray3<Pointer<AtkComponentBase>> _addersgallGem;
        /// <summary>
        /// Ends at 0x58 + 0x18 = 0x70, the struct's full size, so it is the last data in the
        /// layout; bytes before 0x40 aren't described here.
        /// </summary>
        [FieldOffset(0x58), FixedSizeArray] internal FixedSizeArray3<Pointer<AtkComponentBase>> _adderstingGem;
    }

    [StructLayout(LayoutKind.Explicit, Size = 0x60)]
    [GenerateInterop(false)]
    public partial struct AddersgallGaugeSimple
    {
        /// <summary>
        /// Same two arrays as AddersgallGauge, but in a 0x60-byte layout that places them 0x10
        /// earlier.
        /// </summary>
        [UnscopedRef]
        public Span<Pointer<AtkComponentBase>> AddersgallGem
        {
            get => _addersgallGem;
        }

        [UnscopedRef]
        public Span<Pointer<AtkComponentBase>> AdderstingGem
        {
            get => _adderstingGem;
        }

        /// <summary>
        /// Covers 0x30 to 0x48 with three 8-byte pointers, meeting the next array with no gap.
        /// </summary>
        [FieldOffset(0x30), FixedSizeArray] internal FixedSizeArray3<Pointer<AtkComponentBase>> _addersgallGem;
        /// <summary>
        /// Ends at 0x48 + 0x18 = 0x60, the struct's size.
        /// </summary>
        [FieldOffset(0x48), FixedSizeArray] internal FixedSizeArray3<Pointer<AtkComponentBase>> _adderstingGem;
    }
}
