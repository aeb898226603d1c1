using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("JobHudMCH0")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x3D0)]
public unsafe partial struct AddonJobHudMCH0
{
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// Returns the global UI scale factor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Handles the destructor tasks for the UI element. Unlinks from MemberFunctions and clears subscription list to AtkArrayDataHolder
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->Destructor();

    /// <summary>
    /// Returns the user scale along with accounting for global UI scale whenInterface Settings enabled.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetScale();

    /// <summary>
    /// Sets the new scaled width and height of the addon.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetSize(width, height);

    /// <summary>
    /// Returns a scaled version of the addon width, unless no scaling is enabled
    /// </summary>
    /// <returns>Scaled width</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Returns a scaled version of the addon height, unless no scaling is enabled
    /// </summary>
    /// <returns>Scaled height</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Searches for the atk node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the AtkRes element</param>
    /// <returns>A pointer to the AtkResNode if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetNodeById(nodeId);

    /// <summary>
    /// Searches for the <see cref = "AtkTextNode"/> atk node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the <see cref = "AtkTextNode"/> element</param>
    /// <returns>A pointer to the <see cref = "AtkTextNode"/> if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetTextNodeById(nodeId);

    /// <summary>
    /// Searches for the <see cref="AtkImageNode"/> atk node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the <see cref="AtkImageNode"/> element</param>
    /// <returns>A pointer to the <see cref="AtkImageNode"/> if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetImageNodeById(nodeId);

    /// <summary>
    /// Searches for the <see cref="AtkComponentButton"/> atk node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the <see cref="AtkComponentButton"/> element</param>
    /// <returns>A pointer to the <see cref="AtkComponentButton"/> if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetComponentButtonById(nodeId);

    /// <summary>
    /// Searches for the <see cref="AtkComponentList"/> atk node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the <see cref="AtkComponentList"/> element</param>
    /// <returns>A pointer to the <see cref="AtkComponentList"/> if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetComponentListById(nodeId);

    /// <summary>
    /// Searches for the component node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the component</param>
    /// <returns>A pointer to the component if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetComponentByNodeId(nodeId);

    /// <summary>
    /// Fires a callback with no values bundled with it
    /// </summary>
    /// <param name="callbackValue">The value of the callback</param>
    /// <returns>True if the callback executed sucessfully, False if the callback or AtkUnitBase were null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires a callback with the given values bundled with it
    /// </summary>
    /// <param name="valueCount">The number of values being passed</param>
    /// <param name="values">A list of atkValues to be sent with the event</param>
    /// <param name="close">Whether or not to close the addon after firing the callback</param>
    /// <returns>True if the callback executed sucessfully, False if the callback or AtkUnitBase were null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires a callback with the given values bundled with it and returns a value along with it
    /// </summary>
    /// <param name="returnValue">A pointer to store the return value in, should only be a pointer to an address on the stack</param>
    /// <param name="valueCount">The number of values being passed</param>
    /// <param name="values">A list of atkValues to be sent with the event</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>
    /// Updates the current <see cref="AtkUnitBase"/>'s hover node.
    /// </summary>
    /// <param name="clearFocus">Whether or not to clear focus off of any focused nodes.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Sets the focus of the current <see cref="AtkUnitBase"/> to the passed in node.
    /// </summary>
    /// <param name="node">The node to focus on.</param>
    /// <param name="setCursorFocusNode">Whether the focus node should also be the cursor's focus node.</param>
    /// <param name="focusParam">A focus param.</param>
    /// <returns>true, if the focus was set successfully; otherwise, false.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = default) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>
    /// Sets the focus of the current <see cref="AtkUnitBase"/> to the passed in <see cref="AtkComponentBase"/>.
    /// </summary>
    /// <param name="component">The component to focus on.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetComponentFocusNode(component);

    /// <summary>
    /// Subscribes a given AtkArrayData to the AtkUnitBase
    /// </summary>
    /// <param name="arrayType">Type of the AtkArrayData to subscribe</param>
    /// <param name="arrayIndex">Array index of the AtkArrayData to subscribe</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// Unsubscribes a given AtkArrayData from the AtkUnitBase
    /// Note: unsubscribing an AtkArrayData does not dispose of the data or restore it to its original values
    /// </summary>
    /// <param name="arrayType">The type of the AtkArrayData to unsubscribe</param>
    /// <param name="arrayIndex">The array index of the AtkArrayData to unsubscribe</param>
    /// <param name="clean">Whether the AtkArrayData should additionally be marked as clean</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <param name="name">The name of the UI element to load assets for.</param>
    /// <returns>
    /// <c>true</c> if the assets were loaded for the first time or the
    /// eight next LoadUldByName calls load new assets, <c>false</c>
    /// otherwise.
    /// </returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->LoadUldByName(name, a3, a4);

    /// <summary>
    /// Sets the opening transition configuration for this addon.
    /// </summary>
    /// <param name="duration">The duration of the transition in seconds. </param>
    /// <param name="offsetX">The horizontal offset in pixels from the addon position to start the transition from. </param>
    /// <param name="offsetY">The vertical offset in pixels from the addon position to start the transition from. </param>
    /// <param name="scale">The scale factor to apply during the opening transition (1.0 = normal size). </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the closing transition configuration for this addon.
    /// </summary>
    /// <param name="duration">The duration of the transition in seconds. </param>
    /// <param name="offsetX">The horizontal offset in pixels from the addon position to transition to. </param>
    /// <param name="offsetY">The vertical offset in pixels from the addon position to transition to. </param>
    /// <param name="scale">The scale factor to apply during the closing transition (1.0 = normal size). </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets atkValues into the AtkValues array of an addon. If the addon's atkValuesCount is 0 or an array for the atkValues has not been allocated, this function will allocate a new array for atkValues.
    /// </summary>
    /// <param name="valueCount">The number of valid AtkValues being passed in the <paramref name="values"/> array</param>
    /// <param name="values">A pointer to a list of <see cref="AtkValue"/>s</param>
    /// <returns>true if assignment succeeded; otherwise, false</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetAtkValues(valueCount, values);

    /// <summary>
    /// Moves the AtkUnitBase full screen by an offset
    /// </summary>
    /// <param name="xDelta">The x axis movement in increments of 73.167 per pixel on screen</param>
    /// <param name="yDelta">The y axis movemennt in increments of 73.167 per pixel on screen</param>
    /// <returns>True if the addon is successfuly moved, otherwise false</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Checks if the AtkUnitBase contains the given AtkResNode
    /// </summary>
    /// <param name="node">The node to search for</param>
    /// <returns>Whether or not the node belongs to the addon</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->ContainsNode(node);

    /// <summary>
    /// Sets the operation guide for the addon
    /// </summary>
    /// <param name="operationGuide">The operation guide containing the guide info</param>
    /// <returns>Whether or not the guide was added</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetOperationGuide(operationGuide);

    /// <summary>
    /// Sets the operation guide for the addon linking it to a different addon
    /// </summary>
    /// <param name="addonTransientId">The TransientId of an addon to attach the guide to</param>
    /// <param name="relativePoint">The corner of the given addon to attach to</param>
    /// <param name="index">The index of the open guide line on the given addon</param>
    /// <param name="point">The corner of the source addon that should point at the given addon</param>
    /// <param name="offsetX">The X offset of the guide pointer</param>
    /// <param name="offsetY">The Y offset of the guide pointer</param>
    /// <returns>Whether or not the guide was added</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <summary>
    /// Clears the given operation guide from the addon
    /// </summary>
    /// <param name="index">The operation guide to clear</param>
    /// <returns>Whether or not the operation guide is now cleared</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->ClearOperationGuide(index);

    /// <summary>
    /// Loads the addon's config from the game's cache file
    /// </summary>
    /// <param name="outWidth">The config's Width will be written to this pointer</param>
    /// <param name="outHeight">The config's Height will be written to this pointer</param>
    /// <param name="name">The name of the addon whose config this is</param>
    /// <param name="isInitialLoad">If this is the initial load of the config or if new config is being loaded while the addon is opened</param>
    /// <returns>Whether or not the cache file was found</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// Saves the addon's config to the game's cache file
    /// </summary>
    /// <param name="name">The name of the addon</param>
    /// <param name="a2">This is always true when the client writes it</param>
    /// <param name="a3">If set then the config will be flushed to disk immediately and a log will be printed</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Searches for the <see cref="AtkComponentNode"/> atk node based on its NodeID
    /// </summary>
    /// <param name="nodeId">The ID of the <see cref="AtkComponentNode"/> element</param>
    /// <returns>A pointer to the <see cref="AtkComponentNode"/> if it exists; otherwise, nullptr</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->GetComponentNodeById(nodeId);

    /// <summary>
    /// AtkUnitBase has been loaded and is ready to show.
    /// </summary>
    public bool IsReady => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->IsReady;

    /// <summary>
    /// Like every flag below, this reads and writes the field on the embedded base window; nothing
    /// is stored in this struct itself.
    /// </summary>
    public bool DisableUserClose
    {
        // Every member here takes the address of the embedded AtkUnitBase through Unsafe.AsPointer
        // on a field reference. That is only sound while this struct sits in memory the garbage
        // collector does not move, such as when it is reached through a pointer into game memory.
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableUserClose;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableUserClose = value;
    }

    /// <summary>
    /// This controls whether AtkUnitBase uses addon config.
    /// The in-game BlackList strings are searched for the name when this function is called, so changes should not be made to name.
    /// </summary>
    public bool DisableAddonConfig
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableAddonConfig;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableAddonConfig = value;
    }

    /// <summary>
    /// This controls whether AtkUnitBase actually populates ValueText structures for text nodes.
    /// </summary>
    public bool EnableTextNodePopulation
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->EnableTextNodePopulation;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->EnableFilter;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableUserScaling;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        // The value is passed straight through with no range checking on this side.
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DepthLayer;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DepthLayer = value;
    }

    public bool IsVisible
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->IsVisible;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->IsVisible = value;
    }

    /// <summary>
    /// The span comes from the base window as-is, so its length follows the base window's current
    /// value count and array.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->VisibilityState;
        // This sets the requested state on the base window; the pass-through adds no ordering with
        // AppliedVisibilityState.
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->AppliedVisibilityState;
        // Written with no link to VisibilityState, so setting one does not update the other here.
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->LoadState;
        // Writing this changes the base window's load state directly, and IsReady is read from the
        // same base window.
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->LoadState = value;
    }

    public bool DisableFocusability
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableFocusability;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableFocusOnShow;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->WasLoadUldByNameCalled;
        // This flag is on the base window, so LoadUldByName called through any wrapper of the same
        // window affects it.
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableHideTransition;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableShowHideSoundEffects;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->EnableTitleBarContextMenu;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableShowOnOpen;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase))->DisableShowOnOpen = value;
    }

    /// <param name="name">The name of the UI element to load assets for.</param>
    /// <returns>
    /// <c>true</c> if the assets were loaded for the first time or the
    /// eight next LoadUldByName calls load new assets, <c>false</c>
    /// otherwise.
    /// </returns>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        // GetByteCount throws on a null string, so a null name fails here before any buffer is
        // created.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Names of up to 511 bytes go into a fixed 512-byte stack buffer, leaving room for the
        // terminator. Longer names get a heap array of exactly byteCount + 1. For example, a
        // 40-byte name uses the stack buffer with its zero at index 40, while a 600-byte name gets
        // a 601-byte array. The span is not sliced, so the encoded bytes always start at index 0.
        Span<byte> span = byteCount > 511 ? new byte[byteCount + 1] : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name, span);
        // The encoder does not add a terminator, and the callee takes a C string, so the zero byte
        // must be placed explicitly right after the encoded bytes.
        span[byteCount] = 0;
        // Pinning matters for the heap-array case; the stack buffer is already fixed in place. The
        // pointer is only valid for the duration of this call and must not be kept by the callee's
        // caller.
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    /// <param name="name">The name of the UI element to load assets for.</param>
    /// <returns>
    /// <c>true</c> if the assets were loaded for the first time or the
    /// eight next LoadUldByName calls load new assets, <c>false</c>
    /// otherwise.
    /// </returns>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        // No terminator is appended here, so the caller's bytes must already end in a zero byte
        // inside the memory the pointer reaches. For an empty span, GetPinnableReference yields a
        // null reference, so a null pointer is passed on.
        fixed (byte* ptr = &name.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Loads the addon's config from the game's cache file
    /// </summary>
    /// <param name="outWidth">The config's Width will be written to this pointer</param>
    /// <param name="outHeight">The config's Height will be written to this pointer</param>
    /// <param name="name">The name of the addon whose config this is</param>
    /// <param name="isInitialLoad">If this is the initial load of the config or if new config is being loaded while the addon is opened</param>
    /// <returns>Whether or not the cache file was found</returns>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        // Uses the same encode-and-terminate scheme as the string overload of LoadUldByName: a
        // 512-byte stack buffer for up to 511 bytes, otherwise a heap array one byte longer than
        // the encoded name.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount > 511 ? new byte[byteCount + 1] : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name, span);
        span[byteCount] = 0;
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// Loads the addon's config from the game's cache file
    /// </summary>
    /// <param name="outWidth">The config's Width will be written to this pointer</param>
    /// <param name="outHeight">The config's Height will be written to this pointer</param>
    /// <param name="name">The name of the addon whose config this is</param>
    /// <param name="isInitialLoad">If this is the initial load of the config or if new config is being loaded while the addon is opened</param>
    /// <returns>Whether or not the cache file was found</returns>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        // Same rule as the other byte-span overloads: the bytes go through unchanged, so they must
        // already be zero-terminated, and an empty span passes a null pointer.
        fixed (byte* ptr = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// Saves the addon's config to the game's cache file
    /// </summary>
    /// <param name="name">The name of the addon</param>
    /// <param name="a2">This is always true when the client writes it</param>
    /// <param name="a3">If set then the config will be flushed to disk immediately and a log will be printed</param>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        // Same buffer rule as the other string overloads; the zero written after the encoded bytes
        // is what lets the callee find the end of the name.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount > 511 ? new byte[byteCount + 1] : stackalloc byte[512];
        Encoding.UTF8.GetBytes(name, span);
        span[byteCount] = 0;
        fixed (byte* ptr = &span.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// Saves the addon's config to the game's cache file
    /// </summary>
    /// <param name="name">The name of the addon</param>
    /// <param name="a2">This is always true when the client writes it</param>
    /// <param name="a3">If set then the config will be flushed to disk immediately and a log will be printed</param>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        // The bytes are passed through unchanged, so the caller supplies the terminating zero, and
        // an empty span becomes a null pointer.
        fixed (byte* ptr = &name.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// UnscopedRef is required because the span points into this struct's own field. Without it the
    /// compiler would not let the reference escape the member. Writes through the span change the
    /// name buffer directly.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase._name;

    public string NameString
    {
        // The read stops at the first zero byte in _name, so it depends on a terminator being
        // present within the buffer. Writes made through the Name span bypass the setter's
        // terminator handling.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase._name[0])));
        set {
            // The cap is checked in UTF-8 bytes, not characters, so a name with multibyte
            // characters reaches the limit sooner than its length suggests. 31 bytes leaves one
            // byte of the 32-byte _name buffer for the terminator. The throw happens before
            // anything is written, so an oversized value leaves the current name intact.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            var written = Encoding.UTF8.GetBytes(value, AddonJobHud.AtkUnitBase._name);
            // Only one terminator is written, right after the new bytes. Any bytes from a longer
            // previous name stay in the buffer past it but are not read. For example, a 9-byte
            // name puts bytes at 0..8 and the zero at index 8 + 1 = 9.
            AddonJobHud.AtkUnitBase._name[written] = 0;
        }
    }

    /// <summary>
    /// This span is a live view over the base window's array of node pointers and has the same
    /// fixed length as that array. Entries may be null, and assigning one changes the window's list
    /// directly.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// This span has the same fixed-length, live-view rules as AdditionalMoveableNodes, but over
    /// the focusable-node array.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// This span is a live view over the base window's guide slots. Changing a slot here does not
    /// go through the checks in SetOperationGuide or ClearOperationGuide.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;
}
