using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Addon Talk displays the dialog text that is displayed when talking to an NPC
/// </summary>
[Addon("Talk")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0xE98)]
public unsafe partial struct AddonTalk
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Gets the scale for the addon (relative to default 720p).
    /// </summary>
    /// <returns>Multiply by base size to get the scaled size.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Unloads the resources the addon uses.
    /// The Addon attribute pairs this layout with the window named "Talk", and every member below
    /// forwards to the window base held in this struct. The methods are inlined so that wrapping
    /// adds no call cost.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// Gets the size scale multiplier.
    /// </summary>
    /// <returns>The size scale.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>
    /// Sets the size of the addon.
    /// </summary>
    /// <param name="width">New width.</param>
    /// <param name="height">New height.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// Gets the width for the addon using the configured scale.
    /// </summary>
    /// <param name="getScaledWidth">Should the addon's scale be used to determine width.</param>
    /// <returns>The width of the addon.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Gets the height for the addon using the configured scale.
    /// </summary>
    /// <param name="getScaledHeight">Should the addon's scale be used to determine height.</param>
    /// <returns>The height of the addon.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Searches for an AtkResNode by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkTextNode by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkImageNode by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkComponentButton by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkComponentList by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>
    /// Gets an AtkResNode's Component as an AtkComponentBase by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Fires the agent's receive event handler.
    /// </summary>
    /// <param name="callbackValue">The value of which to call the event handler with. Usually the button ID.</param>
    /// <returns>True if it was successfully called. Otherwise, false.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires the agent's receive event handler.
    /// valueCount must match how many AtkValue entries values points to.
    /// </summary>
    /// <param name="valueCount">The number of AtkValues.</param>
    /// <param name="values">Pointer to the first AtkValue.</param>
    /// <param name="close">Whether or not to immediately close the addon.</param>
    /// <returns>True if it was successfully called. Otherwise, false.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires the agent's receive event handler.
    /// </summary>
    /// <param name="returnValue">The return value as an AtkValue.</param>
    /// <param name="valueCount">The number of AtkValues.</param>
    /// <param name="values">Pointer to the first AtkValue.</param>
    /// <returns>Pointer to the resulting AtkValue.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>
    /// Updates the collision node list of the addon.
    /// </summary>
    /// <param name="clearFocus">Whether or not to remove the addon from the focus stack. Do not do this often.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Sets the node the user is currently focused on. Needs to be in the first 50 nodes of the addon.
    /// </summary>
    /// <param name="node">The node to focus on.</param>
    /// <param name="setCursorFocusNode">Whether or not the addon should focus on the cursor.</param>
    /// <param name="focusParam">Unknown parameter.</param>
    /// <returns>True if it works, false otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>
    /// Sets the component the user is currently focused on.
    /// </summary>
    /// <param name="component">The component to focus on.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>
    /// Subscribes an array of AtkValues to the addon.
    /// </summary>
    /// <param name="arrayType">AtkValueType</param>
    /// <param name="arrayIndex">Array index for the type. Possible to wipe out the default AtkValueType.Int values inside of the addon.</param>
    /// <remarks>This function will subscribe the AtkArrayData to the AtkUnitBase, causing AtkValues to be removed and it's current AtkValues count to plummet.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// Unsubscribes an AtkArrayData subscribed to the AtkUnitBase.
    /// </summary>
    /// <param name="arrayType">AtkValueType. This does nothing if not type of 7 (Int)</param>
    /// <param name="arrayIndex">Array index for the type.</param>
    /// <param name="clean">This clears the AtkValues. IMPORTANT: Call only if you created the AtkValues, else you can crash the game if they were the default ones.</param>
    /// <remarks>This function will unsubscribe the AtkArrayData from the AtkUnitBase, causing the AtkUnitBase to receive AtkValues as normal.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// Loads the addon resources from the given uld file.
    /// </summary>
    /// <param name="name">Name of the ULD file, without the .uld extension.</param>
    /// <param name="a3">Unknown parameter.</param>
    /// <param name="a4">Unknown parameter.</param>
    /// <returns>Whether or not it successfully loaded.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Sets the open transition.
    /// </summary>
    /// <param name="duration">The duration.</param>
    /// <param name="offsetX">The x-offset.</param>
    /// <param name="offsetY">The y-offset.</param>
    /// <param name="scale">The scale.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the close transition.
    /// </summary>
    /// <param name="duration">The duration.</param>
    /// <param name="offsetX">The x-offset.</param>
    /// <param name="offsetY">The y-offset.</param>
    /// <param name="scale">The scale.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the addon's AtkValues. Will free the AtkValues if they're already set.
    /// </summary>
    /// <param name="valueCount">Number of values.</param>
    /// <param name="values">Pointer to array of AtkValues.</param>
    /// <returns>Whether or not it could set the values.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Gets the delta between addon offsets.
    /// </summary>
    /// <param name="xDelta">X-delta.</param>
    /// <param name="yDelta">Y-delta.</param>
    /// <returns>Whether or not it is a new Moved position.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Checks if the addon contains the source node.
    /// </summary>
    /// <param name="node">The resnode to find.</param>
    /// <returns>Whether or not the node exists in this addon.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    /// <summary>
    /// Sets the things you're supposed to press to move forward in a cutscene.
    /// </summary>
    /// <param name="operationGuide">The Operation Guide.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// Sets the things you're supposed to press to move forward in a cutscene.
    /// </summary>
    /// <param name="addonTransientId">AtkUnitBase's transient id, a unique ID per addon (AtkStage::AddonTransientId).</param>
    /// <param name="relativePoint">The relative point.</param>
    /// <param name="index">Button index.</param>
    /// <param name="point">The point.</param>
    /// <param name="offsetX">Offset X.</param>
    /// <param name="offsetY">Offset Y.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <summary>
    /// Clears an Operation Guide. The addon decides what exists and where button hints should be.
    /// </summary>
    /// <param name="index">The index of which you want to clear.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// Loads the addon config from the file settings.dat in `My Games\FINAL FANTASY XIV - A Realm Reborn`.
    /// </summary>
    /// <param name="outWidth">Width from the config for this addon.</param>
    /// <param name="outHeight">Height from the config for this addon.</param>
    /// <param name="name">Name of the addon, null-terminated.</param>
    /// <param name="isInitialLoad">Whether this is the initial load.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// Saves the addon's config in settings.dat inside `My Games\FINAL FANTASY XIV - A Realm Reborn`.
    /// </summary>
    /// <param name="name">Name of the addon, null-terminated.</param>
    /// <param name="a2">Unknown parameter.</param>
    /// <param name="a3">Unknown parameter.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkComponentNode by Node ID.
    /// </summary>
    /// <param name="nodeId">The Node ID to search for.</param>
    /// <returns>Pointer to the node.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// This property is read-only here because the wrapper forwards only the getter.
    /// </summary>
    public bool IsReady { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsReady; }

    /// <summary>
    /// Each of these flags reads and writes the base window's field directly. Setting one through
    /// this struct is the same as setting it through AtkUnitBase.
    /// </summary>
    public bool DisableUserClose { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserClose; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserClose = value; }
    public bool DisableAddonConfig { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableAddonConfig; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableAddonConfig = value; }

    public bool EnableTextNodePopulation { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTextNodePopulation; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTextNodePopulation = value; }
    public bool EnableFilter { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableFilter; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableFilter = value; }

    public bool DisableUserScaling { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserScaling; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserScaling = value; }
    /// <summary>
    /// This is stored as a uint in the base. The wrapper passes any value through unchanged.
    /// </summary>
    public uint DepthLayer { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DepthLayer; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DepthLayer = value; }

    public bool IsVisible { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsVisible; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.IsVisible = value; }
    
    /// <summary>
    /// The span aliases the base's value array rather than copying it. Re-read it after the values
    /// are replaced instead of keeping an older span.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.AtkValuesSpan; }

    /// <summary>
    /// This is forwarded on its own. Setting it does not write AppliedVisibilityState through this
    /// wrapper.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.VisibilityState; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.VisibilityState = value; }
    
    /// <summary>
    /// This is a separate field from VisibilityState, so reading one tells nothing about the other
    /// here.
    /// </summary>
    public AtkUnitBaseVisibilityState AppliedVisibilityState { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.AppliedVisibilityState; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.AppliedVisibilityState = value; }

    /// <summary>
    /// Setting this writes the base's state field directly, and the wrapper runs no load steps.
    /// </summary>
    public AtkUnitBaseLoadState LoadState { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.LoadState; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.LoadState = value; }
    public bool DisableFocusability { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusability; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusability = value; }

    public bool DisableFocusOnShow { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusOnShow; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusOnShow = value; }
    /// <summary>
    /// This only reads or writes the flag. Setting it does not itself load a ULD.
    /// </summary>
    public bool WasLoadUldByNameCalled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.WasLoadUldByNameCalled; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.WasLoadUldByNameCalled = value; }
    public bool DisableHideTransition { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableHideTransition; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableHideTransition = value; }

    public bool DisableShowHideSoundEffects { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowHideSoundEffects; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowHideSoundEffects = value; }
    public bool EnableTitleBarContextMenu { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTitleBarContextMenu; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTitleBarContextMenu = value; }
    public bool DisableShowOnOpen { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowOnOpen; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowOnOpen = value; }

    /// <summary>
    /// Loads the addon resources from the given uld file.
    /// </summary>
    /// <param name="name">Name of the ULD file, without the .uld extension.</param>
    /// <param name="a3">Unknown parameter.</param>
    /// <param name="a4">Unknown parameter.</param>
    /// <returns>Whether or not it successfully loaded.</returns>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Names shorter than this are encoded on the stack to avoid a heap allocation on each
        // call. Longer names fall back to a heap array sized to fit.
        const int MAX_STACK = 512;
        // UTF-8 byte count, not char count, decides the buffer size, because non-ASCII characters
        // take more than one byte. A null string throws ArgumentNullException here, before any
        // buffer is made.
        var count = Encoding.UTF8.GetByteCount(name);
        // The strict "<" keeps a slot for the terminator: a 511-byte name still fits the 512-byte
        // stack buffer with its zero at index 511. A 512-byte name takes the heap path and gets
        // 513 bytes, with its zero at index 512.
        Span<byte> span = count < MAX_STACK ? stackalloc byte[MAX_STACK] : new byte[count + 1];

        // The encoder writes exactly count bytes starting at index 0. Both buffer choices are at
        // least count + 1 long, so the terminator written next always stays in range.
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The native side takes a null-terminated name and reads up to the first zero. The encoder
        // writes only the name's bytes, so this explicit zero at index count is what ends the
        // string.
        span[count] = 0;

        // Pinning matters on the heap path, where the garbage collector could otherwise move the
        // array. The pointer is valid only inside this fixed block, for the length of the
        // forwarded call.
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Loads the addon resources from the given uld file.
    /// </summary>
    /// <param name="name">Name of the ULD file, without the .uld extension, null-terminated.</param>
    /// <param name="a3">Unknown parameter.</param>
    /// <param name="a4">Unknown parameter.</param>
    /// <returns>Whether or not it successfully loaded.</returns>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Nothing here adds or checks a terminator, so the caller must include the trailing zero
        // in the span. An empty span pins to a null reference, so a null pointer is forwarded.
        // The callee gets a bare pointer with no length, so the bytes must carry their own end
        // marker. An empty span is pinned as a null pointer.
        fixed (byte* ptr = &name.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Loads the addon config from the file settings.dat in `My Games\FINAL FANTASY XIV - A Realm Reborn`.
    /// </summary>
    /// <param name="outWidth">Width from the config for this addon.</param>
    /// <param name="outHeight">Height from the config for this addon.</param>
    /// <param name="name">Name of the addon.</param>
    /// <param name="isInitialLoad">Whether this is the initial load.</param>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // This uses the same encode, terminate and pin scheme as the string overload of
        // LoadUldByName. The threshold and the terminator rule are identical.
        const int MAX_STACK = 512;
        var count = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = count < MAX_STACK ? stackalloc byte[MAX_STACK] : new byte[count + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The config name must be null-terminated like the ULD name. Without this zero the native
        // read would not stop at the end of the name.
        span[count] = 0;

        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// Loads the addon config from the file settings.dat in `My Games\FINAL FANTASY XIV - A Realm Reborn`.
    /// </summary>
    /// <param name="outWidth">Width from the config for this addon.</param>
    /// <param name="outHeight">Height from the config for this addon.</param>
    /// <param name="name">Name of the addon, null-terminated.</param>
    /// <param name="isInitialLoad">Whether this is the initial load.</param>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // The caller supplies the terminator. An empty span forwards a null pointer as the name.
        fixed (byte* ptr = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// Saves the addon's config in settings.dat inside `My Games\FINAL FANTASY XIV - A Realm Reborn`.
    /// </summary>
    /// <param name="name">Name of the addon.</param>
    /// <param name="a2">Unknown parameter.</param>
    /// <param name="a3">Unknown parameter.</param>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // This uses the same stack-or-heap encoding as the other string overloads, with the same
        // 512-byte threshold.
        const int MAX_STACK = 512;
        var count = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = count < MAX_STACK ? stackalloc byte[MAX_STACK] : new byte[count + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // This terminator ends the name passed to the save call. The buffer always has room for it
        // at index count.
        span[count] = 0;

        fixed (byte* ptr = &span.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// Saves the addon's config in settings.dat inside `My Games\FINAL FANTASY XIV - A Realm Reborn`.
    /// </summary>
    /// <param name="name">Name of the addon, null-terminated</param>
    /// <param name="a2">Unknown parameter.</param>
    /// <param name="a3">Unknown parameter.</param>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The span must already end in a zero byte, because no terminator is appended. An empty
        // span forwards a null pointer.
        fixed (byte* ptr = &name.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// UnscopedRef lets an instance member return a span over this struct's own field. The span
    /// aliases the addon's memory rather than copying it. Writes through it change the live name,
    /// and it is valid only while the struct is.
    /// UnscopedRef allows returning a span over this struct's own bytes. Writing into it edits the
    /// name directly, bypassing the 31-byte check and the terminator.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public unsafe string NameString {
        // Decoding stops at the first zero byte, and anything after it is ignored.
        // Only the bytes before the first zero are decoded, so anything stored after the
        // terminator never appears in the string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The buffer is 32 bytes and keeps one for the terminating zero, which leaves 31 UTF-8
            // bytes for the name. The check counts encoded bytes, so 11 three-byte characters (33
            // bytes) fail even though they are only 11 characters. A null value makes GetByteCount
            // throw before the buffer is touched.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // The bytes are written straight into the base window's name field. They are not
            // staged in a copy, so the live addon sees the new name at once.
            int length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The zero closes the new name so that leftover bytes from a longer earlier name are
            // not read back. For example, "Talk" fills indexes 0 to 3 and puts the zero at 4.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// The span aliases the base's fixed array of node pointers, so assigning an element alters the
    /// addon directly. UnscopedRef ties the span's lifetime to this struct.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    /// <summary>
    /// This works like AdditionalMoveableNodes. Its length is fixed by the base layout, and
    /// elements are pointers that may be null.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// The span covers the base's fixed-size guide array. Its length is set by that layout, and
    /// writing an element changes the addon's guide in place.
    /// This span, like Name, covers memory inside the struct and lives only as long as the struct
    /// does.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
