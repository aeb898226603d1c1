using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// "Yes/No" pop-up window.
/// <para>
/// <b>Addon:</b> <c>SelectYesNo</c>.
/// </para>
/// </summary>
[GenerateInterop(false)]
[Addon("SelectYesNo")]
[StructLayout(LayoutKind.Explicit, Size = 0x2E8)]
public unsafe partial struct AddonSelectYesno
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Gets a value indicating whether the addon is fully loaded (i.e. the addon will be drawn by the game).
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// Gets or sets a value indicating whether the user is prevented from closing the window.
    /// </summary>
    public bool DisableUserClose
    {
        // Every property here only forwards to AtkUnitBase, so reads and writes act on the base
        // window's own state rather than on anything held by this struct.
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon config is disabled.
    /// </summary>
    public bool DisableAddonConfig
    {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether text node population is enabled.
    /// </summary>
    public bool EnableTextNodePopulation
    {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the filter is enabled for the addon.
    /// </summary>
    public bool EnableFilter
    {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether user scaling is disabled for the addon.
    /// </summary>
    public bool DisableUserScaling
    {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    /// <summary>
    /// Gets or sets the depth layer of the addon.
    /// </summary>
    public uint DepthLayer
    {
        // The value passes through unchanged in both directions, and no range check is made here.
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon is visible.
    /// </summary>
    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// Gets a <see cref="Span{AtkValue}"/> representing the <see cref="AtkValue" /> values of the addon.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Gets or sets the visibility state of the addon.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        // The setter forwards the value as given. Any checking of the state happens only in
        // AtkUnitBase.
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    /// <summary>
    /// Gets or sets the applied visibility state of the addon.
    /// </summary>
    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        // This is a separate value from VisibilityState, and each is read and written through its
        // own AtkUnitBase member.
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <summary>
    /// Gets or sets the AtkUnitBase load state flag.
    /// </summary>
    public AtkUnitBaseLoadState LoadState
    {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon is not focusable.
    /// </summary>
    public bool DisableFocusability
    {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon will not receive focus upon being shown.
    /// </summary>
    public bool DisableFocusOnShow
    {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether <see cref="LoadUldByName(string, byte, uint)" /> has been called for this addon.
    /// </summary>
    public bool WasLoadUldByNameCalled
    {
        // Writing this only changes the value held by AtkUnitBase. No ULD is loaded by the setter
        // here.
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon is despawned without the vanilla hide transition (interrupting the animation if there is any).
    /// </summary>
    public bool DisableHideTransition
    {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon disables playing show/hide sound effects.
    /// </summary>
    public bool DisableShowHideSoundEffects
    {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the title bar context menu is enabled for the addon.
    /// </summary>
    public bool EnableTitleBarContextMenu
    {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    /// <summary>
    /// Gets or sets a value indicating whether the addon disables the vanilla showing transition when the addon is first shown after being opened.
    /// </summary>
    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Gets the global UI scale.
    /// </summary>
    /// <returns>The scale.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Runs the destructor for the <see cref="AtkUnitBase"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// Gets the scale of the addon.
    /// </summary>
    /// <returns>The scale.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>
    /// Sets the size of the addon.
    /// </summary>
    /// <param name="width">The desired width.</param>
    /// <param name="height">The desired height.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// Gets the width of the addon.
    /// </summary>
    /// <param name="getScaledWidth">Whether or not to get the scaled width.</param>
    /// <returns>The width.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Gets the height of the addon.
    /// </summary>
    /// <param name="getScaledHeight">Whether or not to get the scaled height.</param>
    /// <returns>The height.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Gets a node by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The node pointer if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Gets a text node by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The text node pointer if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>
    /// Gets an image node by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The image node pointer if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Gets a button node component by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The button node if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <summary>
    /// Gets a list node component by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The list component if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>
    /// Gets the component from a node by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The component if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Fires a callback with an integer value for this addon.
    /// </summary>
    /// <param name="callbackValue">Callback value to send.</param>
    /// <returns><see langword="true"/> if successful, otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires a callback for this addon.
    /// </summary>
    /// <param name="valueCount">Count of the values.</param>
    /// <param name="values">Pointer to the <see cref="AtkValue" /> array.</param>
    /// <param name="close">Whether the callback should close the addon.</param>
    /// <returns><see langword="true"/> if successful, otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires a callback for this addon.
    /// </summary>
    /// <param name="returnValue">The return <see cref="AtkValue" />.</param>
    /// <param name="valueCount">Count of the values.</param>
    /// <param name="values">Pointer to the <see cref="AtkValue" /> array.</param>
    /// <returns>Same as <paramref name="returnValue"/> if failed, otherwise result.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>
    /// Updates the collision node list for the addon.
    /// </summary>
    /// <param name="clearFocus">Whether or not to clear the focus from the addon.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Sets the focus node for the addon.
    /// </summary>
    /// <param name="node">The node to set to.</param>
    /// <param name="setCursorFocusNode">Whether or not to set the game cursor focus node.</param>
    /// <param name="focusParam">The focus parameter.</param>
    /// <returns><see langword="true"/> if successful, otherwise <see langword="false"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>
    /// Sets the focus node to a component.
    /// </summary>
    /// <param name="component">The component to focus.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>
    /// Subscribes the addon to an array data.
    /// </summary>
    /// <param name="arrayType">The array type.</param>
    /// <param name="arrayIndex">The array index.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// Unsubscribes the addon from an array data.
    /// </summary>
    /// <param name="arrayType">The array type.</param>
    /// <param name="arrayIndex">The array index.</param>
    /// <param name="clean">Whether to clean up.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// Loads a ULD file by name.
    /// </summary>
    /// <param name="name">The name of the ULD to load.</param>
    /// <param name="a3">Unknown parameter, usually 0.</param>
    /// <param name="a4">Unknown parameter, usually 6.</param>
    /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Sets the open transition for the addon.
    /// </summary>
    /// <param name="duration">The duration of the transition.</param>
    /// <param name="offsetX">The X position at the end of the transition.</param>
    /// <param name="offsetY">The Y position at the end of the transition.</param>
    /// <param name="scale">The scale at the end of the transition.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the close transition for the addon.
    /// </summary>
    /// <param name="duration">The duration of the transition.</param>
    /// <param name="offsetX">The X position at the end of the transition.</param>
    /// <param name="offsetY">The Y position at the end of the transition.</param>
    /// <param name="scale">The scale at the end of the transition.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the ATK values.
    /// </summary>
    /// <param name="valueCount">The value count.</param>
    /// <param name="values">The values.</param>
    /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Moves the addon by a delta.
    /// </summary>
    /// <param name="xDelta">X delta.</param>
    /// <param name="yDelta">Y delta.</param>
    /// <returns>True or false.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Whether or not the addon contains a node as part of its node list.
    /// </summary>
    /// <param name="node">The node to search for.</param>
    /// <returns>True if the node is found, false if not.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    /// <summary>
    /// Sets an operation guide.
    /// </summary>
    /// <param name="operationGuide">The operation guide to set.</param>
    /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// Sets an operation guide extended.
    /// </summary>
    /// <param name="addonTransientId">The addon transient ID.</param>
    /// <param name="relativePoint">The relative point.</param>
    /// <param name="index">The index.</param>
    /// <param name="point">The point.</param>
    /// <param name="offsetX">The X position offset.</param>
    /// <param name="offsetY">The Y position offset.</param>
    /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <summary>
    /// Clears an operation guide.
    /// </summary>
    /// <param name="index">The index.</param>
    /// <returns><c>true</c> if successful, <c>false</c> otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// Loads the addon config.
    /// </summary>
    /// <param name="outWidth">The output width.</param>
    /// <param name="outHeight">The output height.</param>
    /// <param name="name">The name.</param>
    /// <param name="isInitialLoad">True if initial load, false if not.</param>
    /// <returns>True on success, false otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// Saves the addon config.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <param name="a2">Unknown.</param>
    /// <param name="a3">Unknown.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Gets a component node by ID from <see cref="AtkUnitBase.UldManager" />.
    /// </summary>
    /// <param name="nodeId">The ID of the node to find.</param>
    /// <returns>The component node pointer if found, otherwise <c>nullptr</c>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // GetByteCount throws ArgumentNullException for a null string, so a null name never
        // reaches the native call. The count is taken first because it decides both the kind of
        // buffer and where the terminator goes.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Names under 512 UTF-8 bytes use a fixed 512-byte stack buffer, so even the largest such
        // name (511 bytes) leaves index 511 free for the terminator. Longer names get a heap array
        // one byte longer than the name: a 600-byte name gets a 601-byte array with the terminator
        // at index 600.
        Span<byte> buffer = (uint)byteCount < 512 ? stackalloc byte[512] : new byte[byteCount + 1];
        // Pinning stops the heap array from moving while its address is in use by the native call.
        // For the stack buffer it only yields the pointer.
        fixed (byte* namePtr = buffer)
        {
            _ = Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
            // GetBytes adds no terminator, so a zero is written right after the encoded bytes
            // because the native side reads the name as a C string. For "ab" the bytes land at
            // indexes 0 and 1 and the zero at index 2.
            buffer[byteCount] = 0;
            // The pointer is valid only inside the fixed block, so the call has to stay in here.
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is added on this path. The bytes must already be zero-terminated at or
        // just past their end, as u8 literals are. An empty span pins to a null pointer.
        fixed (byte* namePtr = name)
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, CStringPointer, bool)"/>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // This uses the same buffer rule as the string overload of LoadUldByName. Names under 512
        // bytes go in the 512-byte stack buffer, and longer ones in a heap array of byteCount + 1.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = (uint)byteCount < 512 ? stackalloc byte[512] : new byte[byteCount + 1];
        fixed (byte* namePtr = buffer)
        {
            _ = Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
            // GetBytes never appends a terminator, so the native side relies on this zero to find
            // the end of the name.
            buffer[byteCount] = 0;
            // outWidth and outHeight are passed through untouched. This overload only converts the
            // name.
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, CStringPointer, bool)"/>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // As with LoadUldByName, the bytes are passed unchanged and must carry their own
        // terminator. An empty span gives a null pointer.
        fixed (byte* namePtr = name)
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <inheritdoc cref="SaveAddonConfig(CStringPointer, bool, bool)"/>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // This uses the same buffer rule as the other string overloads: a 512-byte stack buffer
        // below 512 bytes, otherwise a heap array one byte longer than the name.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = (uint)byteCount < 512 ? stackalloc byte[512] : new byte[byteCount + 1];
        fixed (byte* namePtr = buffer)
        {
            _ = Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
            // The terminator is written explicitly because the encoded bytes do not include one.
            buffer[byteCount] = 0;
            // The call stays inside the fixed block so the heap buffer, if one was allocated,
            // cannot move while it is in use.
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <inheritdoc cref="SaveAddonConfig(CStringPointer, bool, bool)"/>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The bytes go to the native call as given, so they must already be zero-terminated. An
        // empty span pins to a null pointer.
        fixed (byte* namePtr = name)
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Gets a <see cref="Span{T}"/> of the name of the addon (e.g. "CharacterInspect"), UTF-8 encoded.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Gets or sets the name of the addon (e.g. "CharacterInspect").
    /// </summary>
    public string NameString
    {
        // Decoding stops at the first zero byte, so leftover bytes from an earlier, longer name
        // are not part of the result.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // A null value throws ArgumentNullException here, before the buffer is touched.
            var byteCount = Encoding.UTF8.GetByteCount(value);
            // One of the 32 bytes is kept for the terminator, so names of up to 31 UTF-8 bytes are
            // accepted. A 32-byte name throws before anything is written, which leaves the stored
            // name unchanged. The limit counts bytes, not characters: eleven three-byte characters
            // make 33 bytes and are rejected.
            if (byteCount > 32 - 1)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);

            // Only byteCount bytes are overwritten. Bytes past the new terminator keep whatever a
            // longer earlier name left there, and the Name span still exposes them.
            _ = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The zero at index byteCount ends the name for native readers and for the getter
            // above. A 31-byte name puts it at index 31, the last slot.
            AtkUnitBase._name[byteCount] = 0;
        }
    }

    /// <summary>
    /// Gets a <see cref="Span{T}"/> of pointers to nodes which should be moved along with this addon (usually as a result of collision nodes intersecting this addon).
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Gets a <see cref="Span{T}"/> of pointers to nodes which should receive input focus along with this addon (usually as a result of collision nodes intersecting this addon).
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Gets a <see cref="Span{T}"/> of operation guides.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
