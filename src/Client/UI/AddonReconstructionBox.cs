using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Addon: ReconstructionBox
/// </summary>
[Addon("ReconstructionBox")]
[GenerateInterop]
[Inherits<AtkUnitBase>]
[StructLayout(LayoutKind.Explicit, Size = 1112)]
public unsafe partial struct AddonReconstructionBox
{
    /// <summary>
    /// The base window must stay at offset 0 so a pointer to this addon can also be read as a
    /// pointer to its AtkUnitBase. Every forwarding member below depends on that, and the struct's
    /// 1112-byte size counts the base as well.
    /// </summary>
    [FieldOffset(0)]
    public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Ten donation entries start at byte 0x380 and must end inside the 1112-byte struct. Changing
    /// this offset or the count shifts every entry that DonationInfos returns.
    /// Ten entries must fit in the 0xD8 (216) bytes before the 0x458 end, so each entry is at most
    /// 21 bytes.
    /// </summary>
    [FieldOffset(0x380), FixedSizeArray] internal FixedSizeArray10<AddonItemDonationInfo> _donationInfos;

    /// <summary>
    /// Gets DonationInfos
    /// </summary>
    [UnscopedRef]
    public Span<AddonItemDonationInfo> DonationInfos
        => _donationInfos;

    /// <summary>
    /// Get <see cref="global::BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetGlobalUIScale"/>
    /// </summary>
    /// <returns>
    /// The resulting value
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale()
        => BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Destruct the object
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
        => AtkUnitBase.Destructor();

    /// <summary>
    /// Get <see cref="AtkUnitBase.Scale"/>
    /// </summary>
    /// <returns>
    /// The resulting value
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
        => AtkUnitBase.GetScale();

    /// <summary>
    /// Set <see cref="AtkUnitBase.Width"/> and <see cref="AtkUnitBase.Height"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
        => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// Get scaled width
    /// </summary>
    /// <param name="getScaledWidth">If true, include global scale</param>
    /// <returns>
    /// The resulting value
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
        => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Get scaled height
    /// </summary>
    /// <param name="getScaledHeight">If true, include global scale</param>
    /// <returns>
    /// The resulting value
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
        => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Get a node by its Node ID
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
        => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Get a text node by its Node ID
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
        => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>
    /// Get an image node by its Node ID
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
        => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Get a button component by its Node ID
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId)
        => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <summary>
    /// Get a list component by its Node ID
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
        => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>
    /// Get a generic component by its Node ID
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
        => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Fires a callback method with an int parameter
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
        => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires the registered callback for this addon with the given values
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires the registered callback for this addon with the given values. The return value is stored in the first value in the array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
        => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>
    /// Update the Collision Node List
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
        => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Set the Cursor Focus Node
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
        => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>
    /// Set the focused component
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component)
        => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>
    /// Subscribe to the addon's Atk Array Data
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// Unsubscribe from the addon's Atk Array Data
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
        => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// Load a ULD file by a name
    /// </summary>
    /// <param name="name">The name of the ULD</param>
    /// <param name="a3">Possibly version</param>
    /// <param name="a4">Possibly includes Texture Load Flags</param>
    /// <returns>
    /// Whether the operation was successful or not
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
        => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The UTF-8 byte count, not the string length, decides the buffer size and where the
        // terminator goes. A name of 10 three-byte characters needs 30 bytes, not 10.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // The span is declared scoped so it can hold either stack memory or a heap array without
        // escaping the method.
        scoped Span<byte> buffer;

        // One byte of the 512 is kept for the terminator. A 511-byte name uses the stack buffer
        // with its zero at index 511, while a 512-byte name takes the heap path.
        if (byteCount > 512 - 1)
        {
            // The heap buffer is sized exactly, with the name plus one terminator byte, so a
            // 600-byte name gets 601 bytes.
            buffer = new byte[byteCount + 1];
        }
        else
        {
            // Names that fit use a fixed stack buffer to avoid a heap allocation on the usual
            // path.
            buffer = stackalloc byte[512];
        }

        // GetBytes writes exactly byteCount bytes and adds no terminator itself.
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The terminator is always written explicitly, so nothing depends on what the buffer held
        // before.
        buffer[byteCount] = 0;

        // Pinning keeps a heap array from moving while the native call uses its address. The
        // pointer is valid only inside this block, so the callee must not keep it after it
        // returns.
        fixed (byte* p = &buffer.GetPinnableReference())
        {
            return LoadUldByName(p, a3, a4);
        }
    }

    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is added here, so the caller's bytes must already end in a zero. A u8
        // literal works because the compiler stores a zero after its bytes. An empty span pins to
        // a null pointer, and that null is what gets passed on.
        fixed (byte* p = &name.GetPinnableReference())
        {
            return LoadUldByName(p, a3, a4);
        }
    }

    /// <summary>
    /// Sets the default open transition params
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the default close transition params
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Fills AtkValues given an existing array
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
        => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Move the window using deltas
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
        => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Checks if the addon contains the specified node
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
        => AtkUnitBase.ContainsNode(node);

    /// <summary>
    /// Set the addon's operation guides
    /// </summary>
    /// <param name="operationGuide">An array of <see cref="OperationGuide"/></param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide)
        => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// Set the addon's operation guides
    /// </summary>
    /// <param name="addonTransientId">The transient id of the addon the guide will be relative to</param>
    /// <param name="relativePoint">The <see cref="OperationGuidePoint"/> of the addon the guide will be relative to</param>
    /// <param name="index">The index of the operation guide to set</param>
    /// <param name="point">The <see cref="OperationGuidePoint"/> of the operation guide to display</param>
    /// <param name="offsetX">X offset from the addon</param>
    /// <param name="offsetY">Y offset from the addon</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY)
        => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <summary>
    /// Clears an addon operation guide
    /// </summary>
    /// <param name="index">The index of the operation guide to clear</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index)
        => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// Load configured size, position and filter data for the specified addon
    /// </summary>
    /// <param name="outWidth">Populated with the configured addon width</param>
    /// <param name="outHeight">Populated with the configured addon height</param>
    /// <param name="name">The name of the addon to load configuration for</param>
    /// <param name="isInitialLoad">Indicates if this is the initial load of the addon by the framework</param>
    /// <returns><see langword="true"/> if any configuration was loaded; otherwise <see langword="false"/></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
        => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, CStringPointer, bool)"/>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // Same buffer scheme as the string overload of LoadUldByName: the name is encoded to UTF-8
        // with a trailing zero, on the stack up to 511 bytes and on the heap beyond that.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        scoped Span<byte> buffer;

        // 511 is the largest name that still leaves room for the terminator in the 512-byte stack
        // buffer.
        if (byteCount > 512 - 1)
        {
            buffer = new byte[byteCount + 1];
        }
        else
        {
            buffer = stackalloc byte[512];
        }

        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The terminator is written at byteCount, so the native side reads exactly the encoded
        // name.
        buffer[byteCount] = 0;

        // The out pointers are passed through untouched, and only the name buffer needs pinning
        // for the call.
        fixed (byte* p = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, p, isInitialLoad);
        }
    }

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, CStringPointer, bool)"/>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // The bytes are passed as they are, so they must already be zero-terminated. An empty span
        // turns into a null name pointer.
        fixed (byte* p = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, p, isInitialLoad);
        }
    }

    /// <summary>
    /// Save the size, position and filter config for the specified addon
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3)
        => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <inheritdoc cref="SaveAddonConfig(CStringPointer, bool, bool)"/>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // Same UTF-8 buffer scheme as the other string overloads, with at most 511 name bytes kept
        // on the stack.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        scoped Span<byte> buffer;

        if (byteCount > 512 - 1)
        {
            buffer = new byte[byteCount + 1];
        }
        else
        {
            buffer = stackalloc byte[512];
        }

        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;

        // The save call must happen inside the fixed block while the buffer is pinned.
        fixed (byte* p = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(p, a2, a3);
        }
    }

    /// <inheritdoc cref="SaveAddonConfig(CStringPointer, bool, bool)"/>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The caller's span must carry its own zero terminator, because none is added here.
        fixed (byte* p = &name.GetPinnableReference())
        {
            SaveAddonConfig(p, a2, a3);
        }
    }

    /// <summary>
    /// Gets AtkValuesSpan
    /// </summary>
    public readonly Span<AtkValue> AtkValuesSpan
        => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Get a node by its node ID with the type of its node
    /// </summary>
    /// <param name="nodeId">The node ID to look for</param>
    /// <returns>The found node</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
        => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>Gets or sets VisiblityState</summary>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        // These accessors read and write the embedded base window in place, so a set changes the
        // live window state, not a copy.
        readonly get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    /// <summary>Gets or sets AppliedVisibilityState</summary>
    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        readonly get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <summary>Gets or sets LoadState</summary>
    public AtkUnitBaseLoadState LoadState
    {
        readonly get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    /// <summary>Gets a value indicating whether IsReady</summary>
    public readonly bool IsReady
        => AtkUnitBase.IsReady;

    /// <summary>Gets or sets a value indicating whether DisableUserClose</summary>
    public bool DisableUserClose
    {
        readonly get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableAddonConfig</summary>
    public bool DisableAddonConfig
    {
        readonly get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableFocusability</summary>
    public bool DisableFocusability
    {
        readonly get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableFocusOnShow</summary>
    public bool DisableFocusOnShow
    {
        readonly get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    /// <summary>Gets or sets a value indicating whether WasLoadUldByNameCalled</summary>
    public bool WasLoadUldByNameCalled
    {
        readonly get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableHideTransition</summary>
    public bool DisableHideTransition
    {
        readonly get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableShowHideSoundEffects</summary>
    public bool DisableShowHideSoundEffects
    {
        readonly get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    /// <summary>Gets or sets a value indicating whether EnableTitleBarContextMenu</summary>
    public bool EnableTitleBarContextMenu
    {
        readonly get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableShowOnOpen</summary>
    public bool DisableShowOnOpen
    {
        readonly get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>Gets or sets a value indicating whether EnableTextNodePopulation</summary>
    public bool EnableTextNodePopulation
    {
        readonly get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    /// <summary>Gets or sets a value indicating whether EnableFilter</summary>
    public bool EnableFilter
    {
        readonly get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    /// <summary>Gets or sets a value indicating whether DisableUserScaling</summary>
    public bool DisableUserScaling
    {
        readonly get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    /// <summary>Gets or sets DepthLayer</summary>
    public uint DepthLayer
    {
        readonly get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    /// <summary>Gets or sets a value indicating whether IsVisible</summary>
    public bool IsVisible
    {
        readonly get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    /// <remarks>
    /// Addon Name
    /// </remarks>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;

    /// <inheritdoc cref="Name"/>
    public string NameString
    {
        // This reads up to the first zero byte, so it depends on the name field holding a
        // terminator, which the setter always writes right after the name.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit counts UTF-8 bytes, not characters, and leaves one of the 32 bytes for the
            // terminator. Eleven three-byte characters make 33 bytes and are rejected, while 31
            // ASCII characters are accepted.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // The length check above guarantees the encoded bytes fit in the 32-byte field before
            // they are written.
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // This puts a terminator right after the new bytes, so a shorter name reads back
            // without the tail of a longer earlier one.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Gets AdditionalMoveableNodes
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes
        => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Gets AdditionalFocusableNodes
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes
        => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Gets OperationGuides
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;

    /// <summary>
    /// One donation entry; its fields are not read here.
    /// </summary>
    public struct AddonItemDonationInfo;
}
