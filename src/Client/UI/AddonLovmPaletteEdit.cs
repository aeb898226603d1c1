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
/// Palette editing window
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0xA30)]
[Addon("LovmPaletteEdit")]
[GenerateInterop(false)]
public unsafe partial struct AddonLovmPaletteEdit {
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Every member of this struct forwards to its AtkUnitBase field, so reads and setters act on
    /// that field's memory. Nothing here keeps a second copy of any flag or value.
    /// Returns if the addon is fully loaded and has no pending assets to load; does not actually check if the addon is visible
    /// </summary>
    public bool IsReady {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsReady;
    }
    public bool DisableUserClose {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserClose;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserClose = value;
    }
    public bool DisableAddonConfig {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableAddonConfig;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableAddonConfig = value;
    }
    public bool EnableTextNodePopulation {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTextNodePopulation;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }
    public bool EnableFilter {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableFilter;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableFilter = value;
    }
    public bool DisableUserScaling {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserScaling;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserScaling = value;
    }
    /// <summary>
    /// Returns the current value of <see cref="DepthLayer"/>
    /// </summary>
    public uint DepthLayer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DepthLayer;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DepthLayer = value;
    }
    /// <summary>
    /// Gets or sets if the addon should be marked as visible
    /// </summary>
    public bool IsVisible {
        // Visibility is read from the base window; this struct keeps no copy, so the value always
        // matches what the base window reports.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsVisible;
        // Setting forwards to the base window, so the change is also seen through any other view
        // of the same window.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.IsVisible = value;
    }
    /// <summary>
    /// The getter returns a span, but the elements behind it are writable, so changing an entry
    /// changes the addon's values in place.
    /// Gets an AtkValue formatted as a span
    /// </summary>
    [UnscopedRef] public Span<AtkValue> AtkValuesSpan {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AtkValuesSpan;
    }
    public AtkUnitBaseVisibilityState VisibilityState {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.VisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.VisibilityState = value;
    }
    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AppliedVisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.AppliedVisibilityState = value;
    }
    public AtkUnitBaseLoadState LoadState {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.LoadState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.LoadState = value;
    }
    public bool DisableFocusability {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusability;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusability = value;
    }
    public bool DisableFocusOnShow {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusOnShow;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusOnShow = value;
    }
    public bool WasLoadUldByNameCalled {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.WasLoadUldByNameCalled;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }
    public bool DisableHideTransition {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableHideTransition;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableHideTransition = value;
    }
    public bool DisableShowHideSoundEffects {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowHideSoundEffects;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }
    public bool EnableTitleBarContextMenu {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTitleBarContextMenu;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }
    public bool DisableShowOnOpen {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowOnOpen;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowOnOpen = value;
    }
    /// <summary>
    /// This is static and needs no instance, so it can be called before any addon exists.
    /// Gets the global UI scale.
    /// </summary>
    /// <returns>float</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    /// <summary>
    /// Handles window and attached data deconstruction
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AtkUnitBase.Destructor();
    /// <summary>
    /// This method returns the scale of the AtkUnitBase.
    /// </summary>
    /// <returns>float</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScale() => AtkUnitBase.GetScale();
    /// <summary>
    /// Sets the size of the AtkUnitBase.
    /// </summary>
    /// <param name="width">The width to set</param>
    /// <param name="height">The height to set</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    /// <summary>
    /// Gets the width of the AtkUnitBase.
    /// </summary>
    /// <param name="getScaledWidth">Whether the width should be scaled</param>
    /// <returns>float</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    /// <summary>
    /// Gets the height of the AtkUnitBase.
    /// </summary>
    /// <param name="getScaledHeight">Whether the height should be scaled</param>
    /// <returns>float</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    /// <summary>
    /// Returns a Pointer to the node with a provided Id
    /// </summary>
    /// <param name="nodeId">The Id of the Node</param>
    /// <returns>A pointer to the AtkResNode</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    /// <summary>
    /// Returns a Pointer to the text node with a provided Id
    /// </summary>
    /// <param name="nodeId">The Id of the Node</param>
    /// <returns>A pointer to the AtkTextNode</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    /// <summary>
    /// Returns a Pointer to the image node with a provided Id
    /// </summary>
    /// <param name="nodeId">The Id of the Node</param>
    /// <returns>A pointer to the AtkImageNode</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    /// <summary>
    /// Returns a Pointer to the AtkComponentButton with a provided node id
    /// </summary>
    /// <param name="nodeId">The Id of the AtkResNode</param>
    /// <returns>A pointer to the AtkComponentButton that inherits the AtkResNode with a provided nodeId</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    /// <summary>
    /// Returns a Pointer to the AtkComponentList with a provided node id
    /// </summary>
    /// <param name="nodeId">The Id of the AtkResNode</param>
    /// <returns>A pointer to the AtkComponentList that inherits the AtkResNode with a provided nodeId</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    /// <summary>
    /// Returns a Pointer to the AtkComponentBase with a provided node id
    /// </summary>
    /// <param name="nodeId">The Id of the AtkResNode</param>
    /// <returns>A pointer to the AtkComponentBase that inherits the AtkResNode with a provided nodeId</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    /// <summary>
    /// Formats a given param into AtkValues and attaches them to an addon before firing it's callback method.
    /// </summary>
    /// <param name="callbackValue">The value to format and pass</param>
    /// <returns>Whether firing the callback was successful</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    /// <summary>
    /// close defaults to false, so a plain call fires the callback without asking for a close.
    /// Fires a callback method. Unlike <see cref="FireCallbackInt"/>, this takes a list of atk values to pass.
    /// </summary>
    /// <param name="valueCount">The number of value</param>
    /// <param name="values">The values to pass</param>
    /// <param name="close">Whether to close the addon after sending the callback</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    /// <summary>
    /// Updates the collision node list.
    /// </summary>
    /// <param name="clearFocus">Whether to clear the focus</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    /// <summary>
    /// Adds a node to the end of the collision node list or makes it the first node if it isn't a component node and the existing first node isn't.
    /// </summary>
    /// <param name="node">Node to add</param>
    /// <param name="setCursorFocusNode">???; <see cref="AtkUnitBase.SetFocusNode(Component.GUI.AtkResNode*, bool, uint)"/> passes true</param>
    /// <param name="focusParam">Set to -1 when <para>setCursorFocusNode</para> is false and focusParam is more than 1, falls back to 2000000 otherwise when focusParam is 0; <see cref="AtkUnitBase.SetFocusNode(Component.GUI.AtkResNode*, bool, uint)"/> passes 0</param>
    /// <returns>True if node was added as first node</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    /// <summary>
    /// Subscribes to receive atk array data event
    /// </summary>
    /// <param name="arrayType">Array data type</param>
    /// <param name="arrayIndex">Array data index</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    /// <summary>
    /// Unsubscribes from receiving atk array data event
    /// </summary>
    /// <param name="arrayType">Array data type</param>
    /// <param name="arrayIndex">Array data index</param>
    /// <param name="clean">Whether to clear the array data event id entry</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The defaults a3 = 0 and a4 = 6 are repeated in the string and span overloads. All three
    /// forms pass the same values when the arguments are omitted, so a change here must be made in
    /// all three.
    /// Gets the addon by name and loads it using a pre-defined byte array.
    /// </summary>
    /// <param name="name">The name byte array to use</param>
    /// <param name="a3">???</param>
    /// <param name="a4">???</param>
    /// <returns>Whether the addon was successfully loaded</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    /// <summary>
    /// Sets the open transition animation for this addon, and also flags the addon to play the transition when opening
    /// </summary>
    /// <param name="duration">Seconds</param>
    /// <param name="offsetX">Pixels</param>
    /// <param name="offsetY">Pixels</param>
    /// <param name="scale">Float multiplier, for example 1.2f will scale 120% of original size and then back to 100% by the end if the duration etc is set up that way</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    /// <summary>
    /// Sets the close transition animation for this addon, and also flags the addon to play the transition when closing
    /// </summary>
    /// <param name="duration">Seconds</param>
    /// <param name="offsetX">Pixels</param>
    /// <param name="offsetY">Pixels</param>
    /// <param name="scale">Float multiplier, for example 1.2f will scale 120% of original size and then back to 100% by the end if the duration etc is set up that way</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    /// <summary>
    /// Sets the atk values of the addon
    /// </summary>
    /// <param name="valueCount">The number of input AtkValues</param>
    /// <param name="values">The input AtkValues</param>
    /// <returns>If setting the values was successful</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    /// <summary>
    /// Moves the addon
    /// </summary>
    /// <param name="xDelta">Pointer to how much to move the X value by</param>
    /// <param name="yDelta">Pointer to how much to move the Y value by</param>
    /// <returns>Whether the addon was successfully moved</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    /// <summary>
    /// Checks if the AtkUnitBase contains a node with a given node pointer.
    /// </summary>
    /// <param name="node">The node to check</param>
    /// <returns>Whether the AtkUnitBase contains the node</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    /// <summary>
    /// Returns a Pointer to the AtkComponentNode with a provided node id
    /// </summary>
    /// <param name="nodeId">The Id of the AtkResNode</param>
    /// <returns>A pointer to the AtkComponentNode that inherits the AtkResNode with a provided nodeId</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Encodes the name as UTF-8, adds a trailing zero and hands the pinned pointer to the
    /// CStringPointer overload. A null string throws from GetByteCount before anything is loaded.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The limit counts encoded bytes, not characters. A 300-character name made of two-byte
        // letters encodes to 600 bytes and takes the heap path.
        const int MaxStackSize = 512;

        var count = Encoding.UTF8.GetByteCount(name);

        // The stack branch is always 512 long and the heap branch is count + 1, so index count
        // always exists for the terminator. A 511-byte name stays on the stack with its zero at
        // index 511. A 512-byte name moves to a 513-byte array with its zero at index 512.
        Span<byte> buffer = count < MaxStackSize
            ? stackalloc byte[MaxStackSize]
            : new byte[count + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        // Only the first count bytes are written by GetBytes. The name therefore ends at this
        // zero, and any bytes after it are not part of it.
        buffer[count] = 0;

        // Pinning keeps a heap array from moving while the pointer is in use. For the stack branch
        // it only yields the address.
        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            return LoadUldByName(pBuffer, a3, a4);
        }
    }
    /// <summary>
    /// The bytes are passed as they are, and no terminator is added. The span must already end in a
    /// zero byte. An empty span pins to a null pointer.
    /// Gets the addon by name and loads it using a user-specified byte span.
    /// </summary>
    /// <param name="name">The name span to use.</param>
    /// <param name="a3">???</param>
    /// <param name="a4">???</param>
    /// <returns>Whether the addon was successfully loaded</returns>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Pins the span for the length of the call and passes only its address, with no length. An
        // empty span gives a null pointer. The pin ends when this statement exits, so the pointer
        // is only valid while the call runs.
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadUldByName(pName, a3, a4);
        }
    }
    /// <summary>
    /// Uses the same UTF-8 encoding, 512-byte stack limit and zero at index count as the string
    /// LoadUldByName. outWidth and outHeight are passed on unchanged.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        const int MaxStackSize = 512;

        var count = Encoding.UTF8.GetByteCount(name);

        Span<byte> buffer = count < MaxStackSize
            ? stackalloc byte[MaxStackSize]
            : new byte[count + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        buffer[count] = 0;

        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pBuffer, isInitialLoad);
        }
    }
    /// <summary>
    /// As with the span LoadUldByName, the caller must supply the terminating zero, and an empty
    /// span becomes a null pointer.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }
    /// <summary>
    /// Uses the same encode, terminate and pin steps as the other string overloads. A null name
    /// throws before the save is reached.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        const int MaxStackSize = 512;

        var count = Encoding.UTF8.GetByteCount(name);

        Span<byte> buffer = count < MaxStackSize
            ? stackalloc byte[MaxStackSize]
            : new byte[count + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        buffer[count] = 0;

        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(pBuffer, a2, a3);
        }
    }
    /// <summary>
    /// The span must carry its own trailing zero, because none is appended here.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets this span point into the struct's own memory. It must not be kept beyond
    /// the lifetime of the addon it was read from.
    /// Gets or sets the name of the addon. Fixed length of 32 characters.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase.Name;

    /// <summary>
    /// Gets or sets the name of the addon.
    /// </summary>
    public string NameString
    {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// These spans expose arrays held inside the base in place. Writing an element changes the
    /// addon's node lists directly, and the length is set by the base, not by the caller.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase.AdditionalMoveableNodes;
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase.AdditionalFocusableNodes;
    /// <summary>
    /// Returns a span of Operation Guides. Fixed length of 5.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
