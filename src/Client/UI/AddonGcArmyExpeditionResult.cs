using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonGcArmyExpeditionResult
//   size: 576
//   addon: "GcArmyExpeditionReport"
[StructLayout(LayoutKind.Explicit, Size = 576)]
[GenerateInterop(false)]
[Addon("GcArmyExpeditionReport")]
public unsafe partial struct AddonGcArmyExpeditionResult {
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Every member here forwards to the AtkUnitBase field, so this window behaves exactly as the
    /// shared base structure does. Aggressive inlining lets the wrapper add no call of its own.
    /// All wrappers below hand the call straight to the embedded AtkUnitBase, so their results and
    /// edge cases are the base's own. Aggressive inlining keeps the forward from costing an extra
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Runs the base destructor on this same memory. Nothing else is torn down by this wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// close defaults to false, so a plain call fires the callback without asking the window to
    /// close. valueCount must match the number of AtkValue entries at values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// With the defaults only the node is passed on: cursor focus is not requested and focusParam
    /// is zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// clean stays off unless the caller asks for it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The defaults 0 and 6 are handed through unchanged. The string and byte-span overloads of
    /// this method end up here once they have a terminated name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// valueCount gives how many AtkValue entries values points at.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// The deltas go to the base call by pointer, so it can read and write them in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// Both size pointers go to the base call as given, so they must point at storage it can use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only here: the base window decides readiness and this wrapper only reports it.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    public bool DisableUserClose {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer {
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Up to 511 UTF-8 bytes fit the 512-byte stack buffer with one byte left for the terminator.
    /// Longer names get a heap array of byteCount + 1. For example, "abc" is 3 bytes, so byte 3 of
    /// the stack buffer becomes 0, and a 600-byte name gets a 601-byte array.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        // A null name throws ArgumentNullException here, before any buffer is made.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The native side reads up to a zero byte, so the terminator must sit right after the
        // encoded bytes.
        span[byteCount] = 0x00;
        // Pinning keeps a heap-allocated buffer from moving while the native call holds its
        // address.
        fixed (byte* pStr = &span.GetPinnableReference()) {
            return LoadUldByName(pStr, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is added here. The span must already end with a zero byte, and it stays pinned
    /// only for the length of the call.
    /// </summary>
    /// The fixed block pins the span only for the duration of the call to the pointer overload. The
    /// bytes go through unchanged, with no terminator added.
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* pStr = &name.GetPinnableReference()) {
            return LoadUldByName(pStr, a3, a4);
        }
    }

    /// <summary>
    /// Same buffer rule as the string overload of LoadUldByName: a stack buffer up to 511 bytes, a
    /// heap buffer beyond that.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0x00;
        fixed (byte* pStr = &span.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, pStr, isInitialLoad);
        }
    }

    /// <summary>
    /// The span is passed as is, so it must already carry its own zero terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* pStr = &name.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, pStr, isInitialLoad);
        }
    }

    /// <summary>
    /// Same buffer rule as the other string overloads.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0x00;
        fixed (byte* pStr = &span.GetPinnableReference()) {
            SaveAddonConfig(pStr, a2, a3);
        }
    }

    /// <summary>
    /// The caller's span must already be zero-terminated, because nothing is appended.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* pStr = &name.GetPinnableReference()) {
            SaveAddonConfig(pStr, a2, a3);
        }
    }

    /// <summary>
    /// Contains the NUL-terminated string set to the name of this AtkUnitBase.
    /// The returned span aliases this struct's name storage, which UnscopedRef permits. Edits land
    /// directly in the window name, and the span is only valid while the struct is.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Gets or sets a string set to the name of this <see cref="AtkUnitBase"/>.
    /// </summary>
    /// <value>
    /// UTF-8 string up to 31 characters (32 including terminating null).
    /// </value>
    /// <remarks>
    /// No NUL-terminator needed; set to string.Empty for empty string.
    /// </remarks>
    /// <exception cref="ArgumentException">Thrown when setting a value that would require the string buffer to be larger than 32 bytes.</exception>
    public string NameString {
        // Reads up to the first zero byte, which the setter writes right after the name.
        // The string ends at the first zero byte, so a missing terminator would make this read run
        // on.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The limit of 31 leaves one byte for the terminator, and it counts UTF-8 bytes rather
            // than characters. Sixteen two-byte characters make 32 bytes and are rejected.
            // The byte count, not the character count, is checked against 31, leaving index 31 for
            // the terminator. A 31-byte name is accepted, while a 32-byte one throws before
            // anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // Encoding.GetBytes adds no terminator, so the byte after the new name is cleared
            // after each write to keep the name terminated.
            AtkUnitBase._name[length] = 0x00;
        }
    }

    /// <summary>
    /// Gets a field required to allow the moving of two nodes with a draggable title.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Gets two additional nodes that can receive focus.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Gets an array of <see cref="OperationGuide"/>.
    /// Like Name, this span refers to guide entries held inside the struct itself, and edits change
    /// them in place.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
