/*
 * Gives managed access to a 944-byte native UI addon laid out at fixed byte offsets, with an
 * AddonJobHud embedded at its start and three nested fixed-layout structs for step gauges. Each
 * instance member reaches the AtkUnitBase inside that AddonJobHud, either by passing arguments
 * straight through or by first turning a managed string into a zero-terminated UTF-8 buffer for
 * the pointer-taking overload. Properties read and write the AtkUnitBase's fields in place, and
 * span properties expose its inline arrays without copying. Because the struct mirrors native
 * memory, it is normally used through a pointer or reference to a live instance.
 */
using System;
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

[Addon("JobHudDNC0")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 944)]
public unsafe partial struct AddonJobHudDNC0
{
    /// <summary>
    /// Sitting at offset zero means this struct's address is also the AddonJobHud's address, so
    /// forwarding through this field works on the same memory the native side uses.
    /// </summary>
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    [StructLayout(LayoutKind.Explicit, Size = 48)]
    [GenerateInterop]
    public partial struct StepGaugeData
    {
        /// <summary>
        /// UnscopedRef lets the span point into this struct's own storage, so the span is valid
        /// only while the struct or the native memory it overlays is alive.
        /// </summary>
        [UnscopedRef]
        public Span<int> Steps => _steps;

        /// <summary>
        /// Four ints fill the first 16 bytes of the 48-byte struct; the remaining bytes have no
        /// fields here.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray4<int> _steps;
    }

    [StructLayout(LayoutKind.Explicit, Size = 112)]
    [GenerateInterop]
    public partial struct StepGauge
    {
        /// <summary>
        /// Each element is a pointer wrapper that may be null; the span reads it straight from the
        /// overlaid memory, so changes on either side are seen by the other.
        /// </summary>
        [UnscopedRef]
        public Span<Pointer<AtkComponentBase>> StepIcons => _stepIcons;

        /// <summary>
        /// Four pointers fill the first 32 bytes of the 112-byte struct on a 64-bit process; no
        /// other offsets are mapped.
        /// </summary>
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray4<Pointer<AtkComponentBase>> _stepIcons;
    }

    [StructLayout(LayoutKind.Explicit, Size = 104)]
    [GenerateInterop]
    public partial struct StepGaugeSimple
    {
        /// <summary>
        /// Same shape as StepGauge's icons, but the enclosing struct is 104 bytes rather than 112.
        /// </summary>
        [UnscopedRef]
        public Span<Pointer<AtkComponentBase>> StepIcons => _stepIcons;

        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray4<Pointer<AtkComponentBase>> _stepIcons;
    }

    /// <summary>
    /// Static, so it needs no addon instance and reads nothing from this struct.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    // Destructor
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
        AddonJobHud.AtkUnitBase.Destructor();
    }

    // GetScale
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
    {
        return AddonJobHud.AtkUnitBase.GetScale();
    }

    // SetSize
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
    {
        AddonJobHud.AtkUnitBase.SetSize(width, height);
    }

    // GetScaledWidth
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
    {
        // The flag is passed through unchanged; how it affects the result is decided by
        // AtkUnitBase.GetScaledWidth.
        return AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);
    }

    // GetScaledHeight
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
    {
        return AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);
    }

    // GetNodeById
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    }

    // GetTextNodeById
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    }

    // GetImageNodeById
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    }

    // GetComponentButtonById
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);
    }

    // GetComponentListById
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    }

    // GetComponentByNodeId
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    // FireCallbackInt
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
    {
        return AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    }

    // FireCallback
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        // close defaults to false, so a caller that leaves it out passes false explicitly to the
        // base call.
        return AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);
    }

    // FireCallbackWithResult
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    }

    // UpdateCollisionNodeList
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    // SetFocusNode
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
    {
        return AddonJobHud.AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    }

    // SetComponentFocusNode
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component)
    {
        AddonJobHud.AtkUnitBase.SetComponentFocusNode(component);
    }

    // SubscribeAtkArrayData
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
    {
        AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }

    // UnsubscribeAtkArrayData
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
    {
        AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }

    // LoadUldByName
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
    {
        // The defaults for a3 and a4 are repeated on the string and span overloads below, so all
        // three send the same values when those arguments are left out.
        return AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);
    }

    // SetOpenTransition
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }

    // SetCloseTransition
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }

    // SetAtkValues
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);
    }

    // MoveDelta
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
    {
        // Both deltas are raw pointers handed on as they are; they must point to writable shorts
        // for as long as the call runs.
        return AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    // ContainsNode
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
    {
        return AddonJobHud.AtkUnitBase.ContainsNode(node);
    }

    // SetOperationGuide
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide)
    {
        return AddonJobHud.AtkUnitBase.SetOperationGuide(operationGuide);
    }

    // SetOperationGuideEx
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(
        uint addonTransientId,
        OperationGuidePoint relativePoint,
        int index,
        OperationGuidePoint point,
        short offsetX,
        short offsetY
    )
    {
        return AddonJobHud.AtkUnitBase.SetOperationGuideEx(
            addonTransientId,
            relativePoint,
            index,
            point,
            offsetX,
            offsetY
        );
    }

    // ClearOperationGuide
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index)
    {
        return AddonJobHud.AtkUnitBase.ClearOperationGuide(index);
    }

    // LoadAddonConfig
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
    {
        return AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    }

    // SaveAddonConfig
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3)
    {
        AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);
    }

    // GetComponentNodeById
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
    }

    /// <summary>
    /// Read-only here, unlike most flags below, which expose both getter and setter onto the base
    /// field.
    /// </summary>
    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public bool DisableUserClose
    {
        get => AddonJobHud.AtkUnitBase.DisableUserClose;
        set => AddonJobHud.AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        get => AddonJobHud.AtkUnitBase.DisableAddonConfig;
        set => AddonJobHud.AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        get => AddonJobHud.AtkUnitBase.EnableTextNodePopulation;
        set => AddonJobHud.AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        get => AddonJobHud.AtkUnitBase.EnableFilter;
        set => AddonJobHud.AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        get => AddonJobHud.AtkUnitBase.DisableUserScaling;
        set => AddonJobHud.AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        get => AddonJobHud.AtkUnitBase.DepthLayer;
        set => AddonJobHud.AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible
    {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// The span comes from the base struct, so its length and lifetime are whatever AtkUnitBase
    /// reports for its value array.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => AddonJobHud.AtkUnitBase.VisibilityState;
        set => AddonJobHud.AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AddonJobHud.AtkUnitBase.AppliedVisibilityState;
        set => AddonJobHud.AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        get => AddonJobHud.AtkUnitBase.LoadState;
        set => AddonJobHud.AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        get => AddonJobHud.AtkUnitBase.DisableFocusability;
        set => AddonJobHud.AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        get => AddonJobHud.AtkUnitBase.DisableFocusOnShow;
        set => AddonJobHud.AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        get => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled;
        set => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        get => AddonJobHud.AtkUnitBase.DisableHideTransition;
        set => AddonJobHud.AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        get => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects;
        set => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        get => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu;
        set => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        get => AddonJobHud.AtkUnitBase.DisableShowOnOpen;
        set => AddonJobHud.AtkUnitBase.DisableShowOnOpen = value;
    }

    // LoadUldByName
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Buffer choice: a name of up to 511 UTF-8 bytes uses a 512-byte stack buffer, leaving at
        // least one byte for the terminator; longer names get a heap array of exactly byteLength +
        // 1. For example, "Hello" is 5 bytes and goes on the stack with a zero at index 5, while a
        // 600-byte name gets a 601-byte array with a zero at index 600.
        var byteLength = Encoding.UTF8.GetByteCount(name);
        var utf8 = byteLength <= 511
            ? stackalloc byte[512]
            : new Span<byte>(new byte[byteLength + 1]);
        // The returned count is dropped because it equals byteLength, which was already computed
        // from the same string.
        _ = Encoding.UTF8.GetBytes(name.AsSpan(), utf8);
        // The pointer overload receives only an address with no length, so this zero byte is what
        // marks where the name ends.
        utf8[byteLength] = 0;
        // fixed pins the heap array so the garbage collector cannot move it during the call; the
        // stack buffer would not move anyway.
        fixed (byte* nameLocal = &utf8.GetPinnableReference())
        {
            return LoadUldByName(nameLocal, a3, a4);
        }
    }

    // LoadUldByName
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Nothing is appended here, so the span itself must end with a zero byte for the callee to
        // find the end of the name. An empty span pins to a null pointer.
        fixed (byte* nameLocal = &name.GetPinnableReference())
        {
            return LoadUldByName(nameLocal, a3, a4);
        }
    }

    // LoadAddonConfig
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // Same encoding steps as the string LoadUldByName overload: a stack buffer of 512 bytes up
        // to 511 bytes of text, otherwise a heap array one byte longer than the text.
        var byteLength = Encoding.UTF8.GetByteCount(name);
        var utf8 = byteLength <= 511
            ? stackalloc byte[512]
            : new Span<byte>(new byte[byteLength + 1]);
        _ = Encoding.UTF8.GetBytes(name.AsSpan(), utf8);
        utf8[byteLength] = 0;
        fixed (byte* nameLocal = &utf8.GetPinnableReference())
        {
            // outWidth and outHeight are handed through unchanged; the base call fills them in or
            // leaves them alone.
            return LoadAddonConfig(outWidth, outHeight, nameLocal, isInitialLoad);
        }
    }

    // LoadAddonConfig
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // As with the span LoadUldByName, the bytes are passed with no terminator added, so the
        // caller supplies it.
        fixed (byte* nameLocal = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, nameLocal, isInitialLoad);
        }
    }

    // SaveAddonConfig
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // Same buffer and terminator steps as the other string overloads; the buffer exists only
        // for the length of this call.
        var byteLength = Encoding.UTF8.GetByteCount(name);
        var utf8 = byteLength <= 511
            ? stackalloc byte[512]
            : new Span<byte>(new byte[byteLength + 1]);
        _ = Encoding.UTF8.GetBytes(name.AsSpan(), utf8);
        utf8[byteLength] = 0;
        fixed (byte* nameLocal = &utf8.GetPinnableReference())
        {
            SaveAddonConfig(nameLocal, a2, a3);
        }
    }

    // SaveAddonConfig
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The span is forwarded as a bare pointer, so a terminator must already be in it.
        fixed (byte* nameLocal = &name.GetPinnableReference())
        {
            SaveAddonConfig(nameLocal, a2, a3);
        }
    }

    /// <summary>
    /// A writable view over the base struct's inline name buffer, not a copy; writes change the
    /// addon's name directly.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase._name;

    public string NameString
    {
        // Decoding stops at the first zero byte, so any bytes left after an earlier terminator are
        // not part of the result.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase._name[0])));
        set
        {
            // The buffer is 32 bytes, so 31 bytes of text is the largest that still leaves room
            // for the terminator. A 31-byte value fits, with a zero at index 31; a 32-byte value
            // throws before anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // GetBytes returns how many bytes it wrote, and that count is the index where the zero
            // goes. Bytes after the new terminator are left as they were.
            AddonJobHud.AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AddonJobHud.AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// Like the other span properties, this points into the base struct's inline array, so elements
    /// can be read and replaced in place.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Entries are whole OperationGuide structs rather than pointers, so changing an element
    /// changes the addon's own copy.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;
}
