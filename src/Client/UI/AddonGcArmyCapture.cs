using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>GcArmyCapture</summary>
[Addon("GcArmyCapture")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x280)]
public unsafe partial struct AddonGcArmyCapture
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Every member below forwards to the AtkUnitBase this struct wraps, so its behaviour, limits
    /// and side effects are those of the shared window base.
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

    /// <summary>
    /// With close left false, the callback fires without asking the window to close.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
        => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList([MarshalAs(UnmanagedType.Bool)] bool clearFocus)
        => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, [MarshalAs(UnmanagedType.Bool)] bool setCursorFocusNode = false,
        uint focusParam = 0)
        => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component)
        => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, [MarshalAs(UnmanagedType.Bool)] bool clean = false)
        => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// a3 and a4 default to 0 and 6 and are passed on unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
        => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
        => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Both deltas are passed by pointer and go straight to the base, which may read or write
    /// through them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
        => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
        => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide)
        => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index,
        OperationGuidePoint point, short offsetX, short offsetY)
        => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// outWidth and outHeight are raw pointers that the base writes through, so they must point at
    /// writable shorts for the duration of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name,
        [MarshalAs(UnmanagedType.Bool)] bool isInitialLoad)
        => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, [MarshalAs(UnmanagedType.Bool)] bool a2,
        [MarshalAs(UnmanagedType.Bool)] bool a3)
        => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Checks whether this addon is loaded and is not closing.
    /// </summary>
    /// <returns><c>true</c> if UldManager and RootNode are present and the addon's close callback has not been fired yet</returns>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// When enabled disables the addon from responding to close requests from the user (e.g. close command, escape key, close button).
    /// </summary>
    public bool DisableUserClose
    {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    /// <summary>
    /// When enabled disables the addon from reading and persisting addon config values.
    /// </summary>
    public bool DisableAddonConfig
    {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    /// <summary>
    /// When enabled populates some text node contents after creation when the XML file omits them.
    /// </summary>
    public bool EnableTextNodePopulation
    {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    /// <summary>
    /// When enabled prevents the addon from triggering the filter.
    /// </summary>
    public bool EnableFilter
    {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    /// <summary>
    /// When enabled removes the addon's ability to have its scale edited by the user.
    /// </summary>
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

    /// <summary>
    /// When enabled disables the addon from being focuseable.
    /// </summary>
    public bool DisableFocusability
    {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    /// <summary>
    /// When enabled prevents the addon from being focused on show.
    /// </summary>
    public bool DisableFocusOnShow
    {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    /// <summary>
    /// When enabled represents whether LoadUld was called by the constructor, if so the addon likely needs the overriden LoadUldByName function
    /// to correctly manage UldManager resources if the user or plugin resizes the addon.
    /// </summary>
    public bool WasLoadUldByNameCalled
    {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    /// <summary>
    /// When enabled prevents the addon from running the hide transition when SetVisibility is called to hide the addon.
    /// </summary>
    public bool DisableHideTransition
    {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    /// <summary>
    /// When enabled prevents the addon from playing sound effects associated with the show and hide transitions.
    /// </summary>
    public bool DisableShowHideSoundEffects
    {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    /// <summary>
    /// When enabled allows the addon to be context menued by right click on the title bar.
    /// </summary>
    public bool EnableTitleBarContextMenu
    {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    /// <summary>
    /// When enabled prevensts the addon from calling OnShowCallback during the Open function.
    /// UseGoatImagePlaceholder must be false for OnShowCallback to trigger when visibility state is set.
    /// BlockShowHideCalls must be false for OnShowCallback to trigger when visibility state is set.
    /// </summary>
    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // A null name makes GetByteCount throw ArgumentNullException before anything is called.
        var byteLength = Encoding.UTF8.GetByteCount(name);

        // Names up to 511 UTF-8 bytes fit the 512-byte stack buffer with one byte left for the
        // terminator; longer ones get a heap array of exactly byteLength + 1, e.g. 600 bytes gives
        // 601.
        var span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // Encoding.GetBytes appends no terminator, and the native side reads the name up to a zero
        // byte, so the zero is written right after the encoded bytes. An empty string gives
        // byteLength 0 and passes a lone zero.
        span[byteLength] = 0;

        // The pin matters for the heap array, which the garbage collector could move. Stack memory
        // stays put but still needs fixed to yield a pointer.
        fixed (byte* namePtr = &span.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Nothing is appended here, so the span must already hold the trailing zero byte. An empty
    /// span pins to a null pointer, which is passed through unchanged.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Same encoding and termination steps as the string LoadUldByName overload.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteLength = Encoding.UTF8.GetByteCount(name);

        var span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;

        fixed (byte* namePtr = &span.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// As with the span LoadUldByName overload, the caller must supply the terminating zero byte.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Same encoding and termination steps as the string LoadUldByName overload.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteLength = Encoding.UTF8.GetByteCount(name);

        var span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;

        fixed (byte* namePtr = &span.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// As with the span LoadUldByName overload, the caller must supply the terminating zero byte.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own field. It stays valid only while the
    /// window it describes remains in memory.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    // Max 32 bytes
    public string NameString
    {
        get
        {
            // Decoding stops at the first zero byte in the name buffer, which the setter writes
            // right after the name.
            return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        }

        set
        {
            // The limit counts UTF-8 bytes, not characters, leaving one of the 32 bytes for the
            // terminator. For example, 16 two-byte characters make 32 bytes, which is over the
            // limit.
            if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The zero right after the new bytes ends the name, whatever a longer earlier name left.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Anything enabled here will have its add-on position updated by MoveDelta
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Anything enabled here will cause the addon to gain focus when the focused node is clicked.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
