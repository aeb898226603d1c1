/*
 * Lays an addon window out as an AtkUnitBase at offset 0 of a 0x248-byte block, so the same memory
 * can be read either as this addon or as its base. Every method and property forwards to that
 * embedded base, so callers reach base behaviour without casting. The string and byte-span
 * overloads turn a name into a pinned pointer and then call the pointer-taking forwarders, which
 * hand it on to the base. The span properties expose the base's inline arrays as spans tied to
 * this struct's own storage.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x248)]
[GenerateInterop(false)]
[Inherits<AtkUnitBase>]
[Addon("GrandCompanySupplyReward")]
public unsafe partial struct AddonGrandCompanySupplyReward
{
    /// <summary>
    /// Offset 0 means a pointer to this struct and a pointer to its AtkUnitBase hold the same
    /// address; the bytes after the base, up to 0x248, belong to this addon.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static, so it reads no instance state. The instance forwarders below call through the field,
    /// which in a non-readonly struct method acts on the embedded base in place rather than on a
    /// copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The string and span overloads further down all end in this pointer overload. Each of them
    /// repeats its own defaults (a3 = 0, a4 = 6) instead of reusing these, so a change to the
    /// defaults here must be mirrored there.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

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
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Only a getter is forwarded, so readiness can be read but not set through this struct.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// This and the properties after it forward both get and set. A write changes the embedded base
    /// in place and is seen by any code holding an AtkUnitBase pointer to the same memory.
    /// </summary>
    public bool DisableUserClose
    {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    #region Marshaller Helpers Overloads

    // LoadUldByName(CStringPointer name, ...) helper wrappers
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The byte count decides the buffer. Up to 511 bytes fit, with the terminator, into a
        // fixed 512-byte stack buffer; longer names get a heap array of exactly count + 1. For
        // "UI" the count is 2, the stack buffer is used and index 2 takes the zero; a 512-byte
        // name needs a 513-byte array. A null name throws from GetByteCount before any buffer is
        // made.
        var utf8ByteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);

        // Use stackalloc for shorter strings to reduce GC pressure
        scoped Span<byte> buffer = utf8ByteCount <= 511
            ? stackalloc byte[512]
            : new byte[utf8ByteCount + 1];

        // GetBytes writes exactly utf8ByteCount bytes from index 0 and leaves the rest of the
        // buffer as it was, so the terminator on the next line is what marks the end.
        global::System.Text.Encoding.UTF8.GetBytes(name, buffer);
        buffer[utf8ByteCount] = 0;

        // Pinning is needed because the span may be a heap array, which the collector could
        // otherwise move during the call that uses the pointer.
        fixed (byte* native = buffer)
        {
            return LoadUldByName(native, a3, a4);
        }
    }

    /// <summary>
    /// The given bytes go through as they are, with no zero added, unlike the string overload, so
    /// any terminator must already be in them. An empty span pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* native = name)
        {
            return LoadUldByName(native, a3, a4);
        }
    }

    // LoadAddonConfig(CStringPointer name, ...) helper wrappers
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // The encoding steps match the LoadUldByName string overload: a 512-byte stack buffer for
        // up to 511 bytes, otherwise a count + 1 heap array, then a zero at index count. outWidth
        // and outHeight pass through untouched.
        var utf8ByteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);

        // Use stackalloc for shorter strings to reduce GC pressure
        scoped Span<byte> buffer = utf8ByteCount <= 511
            ? stackalloc byte[512]
            : new byte[utf8ByteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name, buffer);
        buffer[utf8ByteCount] = 0;

        fixed (byte* native = buffer)
        {
            return LoadAddonConfig(outWidth, outHeight, native, isInitialLoad);
        }
    }

    /// <summary>
    /// Passes the span's bytes unchanged with no added zero, so the caller supplies any terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* native = name)
        {
            return LoadAddonConfig(outWidth, outHeight, native, isInitialLoad);
        }
    }

    // SaveAddonConfig(CStringPointer name, ...) helper wrappers
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // The buffer choice and terminator rule match the other string overloads. There is no
        // return value, so the pinned buffer only has to outlive the SaveAddonConfig call inside
        // the fixed block.
        var utf8ByteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);

        // Use stackalloc for shorter strings to reduce GC pressure
        scoped Span<byte> buffer = utf8ByteCount <= 511
            ? stackalloc byte[512]
            : new byte[utf8ByteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name, buffer);
        buffer[utf8ByteCount] = 0;

        fixed (byte* native = buffer)
        {
            SaveAddonConfig(native, a2, a3);
        }
    }

    /// <summary>
    /// As with the other span overloads, the bytes are pinned and passed as they are, so a
    /// terminator must already be present.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* native = name)
        {
            SaveAddonConfig(native, a2, a3);
        }
    }

    #endregion

    /// <summary>
    /// UnscopedRef lets this property return a span over the base's own name bytes. The span covers
    /// the whole field, so bytes past the first zero stay visible. For example, setting "LongName"
    /// and then "Ab" leaves "gName" after the zero at index 2.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public unsafe string NameString
    {
        get
        {
            // This decodes the bytes up to the first zero. It relies on the field holding one,
            // which the setter writes right after the name.
            return global::System.Text.Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        }
        set
        {
            // The limit is checked on encoded bytes, not characters, and each multi-byte character
            // counts for 2 to 4 bytes. At most 31 bytes pass, which puts the terminator at index
            // 31 at most. A name of 32 bytes or more throws before anything is written, so the old
            // name stays intact.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) >= 32)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // GetBytes returns how many bytes it wrote, and that count is the index the terminator
            // goes to; for "Abc" it is 3.
            var length = global::System.Text.Encoding.UTF8.GetBytes(value, AtkUnitBase._name);
            // The byte after the name is set to zero so the getter's null-terminated read stops at
            // the end of the new name.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Like Name, these spans reference the base's inline storage, so they must not outlive the
    /// struct they came from. The entries are pointer wrappers, so writing one changes which node
    /// is referenced, not the node itself.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// This span holds the OperationGuide structs themselves rather than pointers, so edits through
    /// it change the entries stored in the base.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
