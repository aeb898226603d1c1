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

/// <summary>
/// The AddonDtr.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x380)]
[Addon("_DTR")]
[GenerateInterop(false)]
public partial struct AddonDtr
{
    /// <summary>
    /// One 0x380-byte block with the shared base window at offset zero. A pointer to this struct is
    /// therefore also a pointer to its AtkUnitBase, and every member below forwards to that base.
    /// </summary>
    [FieldOffset(0x000)] public AtkUnitBase AtkUnitBase;

    /// <inheritdoc cref="AtkUnitBase.GetGlobalUIScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// The forwarders are inlined, so calling through this struct costs the same as calling the
    /// base directly.
    /// </summary>
    /// <inheritdoc cref="AtkUnitBase.Destructor"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <inheritdoc cref="AtkUnitBase.GetScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <inheritdoc cref="AtkUnitBase.SetSize"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <inheritdoc cref="AtkUnitBase.GetScaledWidth"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <inheritdoc cref="AtkUnitBase.GetScaledHeight"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <inheritdoc cref="AtkUnitBase.GetNodeById(uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.GetTextNodeById(uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.GetImageNodeById(uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.GetComponentButtonById(uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.GetComponentListById(uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.GetComponentByNodeId(uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <inheritdoc cref="AtkUnitBase.FireCallbackInt"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <inheritdoc cref="AtkUnitBase.FireCallback"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <inheritdoc cref="AtkUnitBase.FireCallbackWithResult"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <inheritdoc cref="AtkUnitBase.UpdateCollisionNodeList"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <inheritdoc cref="AtkUnitBase.SetFocusNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) =>
        AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <inheritdoc cref="AtkUnitBase.SetComponentFocusNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <inheritdoc cref="AtkUnitBase.SubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <inheritdoc cref="AtkUnitBase.UnsubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <inheritdoc cref="AtkUnitBase.LoadUldByName"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <inheritdoc cref="AtkUnitBase.SetOpenTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <inheritdoc cref="AtkUnitBase.SetCloseTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <inheritdoc cref="AtkUnitBase.SetAtkValues"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <inheritdoc cref="AtkUnitBase.MoveDelta"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <inheritdoc cref="AtkUnitBase.ContainsNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    /// <inheritdoc cref="AtkUnitBase.SetOperationGuide(OperationGuide*)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <inheritdoc cref="AtkUnitBase.SetOperationGuideEx"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY)
        => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <inheritdoc cref="AtkUnitBase.ClearOperationGuide"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <inheritdoc cref="AtkUnitBase.LoadAddonConfig"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
        => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <inheritdoc cref="AtkUnitBase.SaveAddonConfig"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <inheritdoc cref="AtkUnitBase.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <inheritdoc cref="AtkUnitBase.IsReady"/>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <inheritdoc cref="AtkUnitBase.DisableUserClose"/>
    public bool DisableUserClose
    {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableAddonConfig"/>
    public bool DisableAddonConfig
    {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    /// <inheritdoc cref="AtkUnitBase.EnableTextNodePopulation"/>
    public bool EnableTextNodePopulation
    {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    /// <inheritdoc cref="AtkUnitBase.EnableFilter"/>
    public bool EnableFilter
    {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableUserScaling"/>
    public bool DisableUserScaling
    {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    /// <summary>
    /// Forwards directly to the base window's depth layer. No range check is made here, so any
    /// value reaches the base as given.
    /// </summary>
    public uint DepthLayer
    {
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    /// <inheritdoc cref="AtkUnitBase.IsVisible"/>
    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    /// <inheritdoc cref="AtkUnitBase.AtkValuesSpan"/>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <inheritdoc cref="AtkUnitBase.VisibilityState"/>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    /// <inheritdoc cref="AtkUnitBase.AppliedVisibilityState"/>
    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <inheritdoc cref="AtkUnitBase.LoadState"/>
    public AtkUnitBaseLoadState LoadState
    {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableFocusability"/>
    public bool DisableFocusability
    {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableFocusOnShow"/>
    public bool DisableFocusOnShow
    {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    /// <inheritdoc cref="AtkUnitBase.WasLoadUldByNameCalled"/>
    public bool WasLoadUldByNameCalled
    {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableHideTransition"/>
    public bool DisableHideTransition
    {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableShowHideSoundEffects"/>
    public bool DisableShowHideSoundEffects
    {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    /// <inheritdoc cref="AtkUnitBase.EnableTitleBarContextMenu"/>
    public bool EnableTitleBarContextMenu
    {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    /// <inheritdoc cref="AtkUnitBase.DisableShowOnOpen"/>
    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }
    
    /// <summary>
    /// Loads a UI Layout Definition file by its name.
    /// </summary>
    /// <param name="name">The name of the UI Layout.</param>
    /// <param name="a3">unknown, is 0 in all calls</param>
    /// <param name="a4">unknown, is 6 in all calls</param>
    /// <returns>True if the loading succeeded.</returns>
    public unsafe bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // A 512-byte stack buffer holds any name of up to 511 UTF-8 bytes plus the closing zero.
        // Longer names get a heap array of exactly byteCount + 1. A 600-byte name, for example, gets a
        // 601-byte array, and index 600 takes the terminator.
        var buffer = byteCount > 511 ? new Span<byte>(new byte[byteCount + 1]) : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The native side reads the name up to the first zero byte, so the terminator goes right
        // after the encoded bytes. Whatever lies past it in the buffer is never read.
        buffer[byteCount] = 0;
        // Pinning keeps a heap-allocated buffer from moving while the native call runs. The
        // pointer is valid only inside this fixed block.
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            // The call completes before the buffer goes out of scope, so the receiver must not
            // keep this pointer.
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Loads a UI Layout Definition file by its name.
    /// The span is pinned only for this call, so the pointer handed on is not valid afterwards. No
    /// terminator is added; the bytes go through as given, and an empty span pins to a null
    /// pointer.
    /// </summary>
    /// <param name="name">The name of the UI Layout.</param>
    /// <param name="a3">unknown, is 0 in all calls</param>
    /// <param name="a4">unknown, is 6 in all calls</param>
    /// <returns>True if the loading succeeded.</returns>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // The bytes are passed on as they are, so the caller must include the terminating zero. An
        // empty span pins to a null pointer.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Turns a .NET string into a zero-terminated UTF-8 copy and hands it to the base window's
    /// config loader. outWidth and outHeight are passed through unchanged.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Same sizing as in LoadUldByName: up to 511 bytes stay on the stack, and longer names get
        // byteCount + 1 on the heap.
        var buffer = byteCount > 511 ? new Span<byte>(new byte[byteCount + 1]) : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // Without this zero the loader would read past the name into the rest of the buffer.
        buffer[byteCount] = 0;
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// No terminator is added here, so the span must already end in a zero byte.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Turns the name into a zero-terminated UTF-8 copy before the base window saves its settings
    /// under it. a2 and a3 pass through unchanged.
    /// </summary>
    public unsafe void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Same buffer rule as above: 511 bytes plus the terminator fit on the stack, otherwise a
        // heap array of bytes + 1 is used.
        var buffer = byteCount > 511 ? new Span<byte>(new byte[byteCount + 1]) : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// As with the other span overloads, the caller supplies the terminating zero.
    /// </summary>
    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <inheritdoc cref="AtkUnitBase.Name"/>
    /// <summary>
    /// UnscopedRef ties this span to the struct's own storage. It must not outlive the memory the
    /// struct lives in, and writes to it change the window's name directly.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <inheritdoc cref="AtkUnitBase.NameString"/>
    public unsafe string NameString
    {
        // Decodes the bytes before the first zero, which the setter writes right after the name.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // Only 31 bytes are allowed so that index 31 of the 32-byte name buffer can always
            // hold the terminator. A 31-byte name fills indexes 0 to 30. A longer name throws
            // before anything is written.
            // The limit is in encoded bytes, not characters, and leaves byte 31 free for the
            // terminator. For example, 16 two-byte characters make 32 bytes and are rejected. A
            // null value throws here before anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The terminator right after the new bytes ends the name, so the tail of a longer
            // earlier name is not read back.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <inheritdoc cref="AtkUnitBase.AdditionalMoveableNodes"/>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <inheritdoc cref="AtkUnitBase.AdditionalFocusableNodes"/>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <inheritdoc cref="AtkUnitBase.OperationGuides"/>
    /// <summary>
    /// Same lifetime rule as Name: the span points into this struct's memory.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
