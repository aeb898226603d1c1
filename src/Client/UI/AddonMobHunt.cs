using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Attributes;

using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

#pragma warning disable

[Addon("MobHunt")]
[GenerateInterop(isInherited: false)]
[StructLayout(LayoutKind.Explicit, Size = 608)]
public unsafe partial struct AddonMobHunt {
    /// <summary>
    /// The base window must stay at offset zero, so a pointer to this struct and a pointer to its
    /// AtkUnitBase are the same address and can be cast either way. The declared size is that of
    /// the whole window in memory, base included.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;


    /// <summary>
    /// This is static and uses no state of this window; it returns the same value as calling it on
    /// AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// This forwards to the embedded AtkUnitBase, which is the base window state that all of these
    /// wrappers share.
    /// Every wrapper below acts on the embedded base through this struct's own reference. It
    /// reaches the live window only when called on the instance in game memory; called on a copy,
    /// it would touch the copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// Gets the scale for this AtkUnitBase.
    /// </summary>
    /// <returns>The scale of this AtkUnitBase.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>
    /// Set the AtkUnitBase size.
    /// </summary>
    /// <param name="width">The AtkUnitBase width.</param>
    /// <param name="height">The AtkUnitBase height.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// Gets the scaled width of the AtkUnitBase.
    /// </summary>
    /// <param name="getScaledWidth">
    /// Whether or not the addon theme and/or UI scale should be factored into the AtkUnitBase's width.
    /// </param>
    /// <returns>The (scaled) width of the AtkUnitBase.</returns>
    /// <remarks>
    /// For example: an AtkUnitBase with a base width of 480px, an addon theme scale of 0.5, and a UI scale of 1.5
    /// would have a scaled width of 360px if the parameter "getScaledWidth" is set to true, and a width of 480px.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Gets the scaled height of the AtkUnitBase.
    /// </summary>
    /// <param name="getScaledHeight">
    /// Whether or not the addon theme and/or UI scale should be factored into the addon's height.
    /// </param>
    /// <returns>The (scaled) height of the AtkUnitBase.</returns>
    /// <remarks>
    /// For example: an AtkUnitBase with a base height of 480px, an addon theme scale of 0.5, and a UI scale of 1.5
    /// would have a scaled height of 360px if the parameter "getScaledHeight" is set to true, and a height of 480px.
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Gets an AtkResNode with the specified node ID.
    /// </summary>
    /// <param name="nodeId">The node ID to search.</param>
    /// <returns>The pointer to the AtkResNode with the matching node ID, or a nullptr.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Gets an AtkTextNode with the specified node ID.
    /// </summary>
    /// <param name="nodeId">The node ID to search.</param>
    /// <returns>The pointer to the AtkTextNode with the matching node ID, or a nullptr.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>
    /// Gets an AtkImageNode with the specified node ID.
    /// </summary>
    /// <param name="nodeId">The node ID to search.</param>
    /// <returns>The pointer to the AtkImageNode with the matching node ID, or a nullptr.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Gets an AtkComponentButton with the specified node ID.
    /// </summary>
    /// <param name="nodeId">The node ID to search.</param>
    /// <returns>The pointer to the AtkComponentButton with the matching node ID, or a nullptr.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <summary>
    /// Gets an AtkComponentList with the specified node ID.
    /// </summary>
    /// <param name="nodeId">The node ID to search.</param>
    /// <returns>The pointer to the AtkComponentList with the matching node ID, or a nullptr.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>
    /// Gets an AtkComponent with the specified node ID.
    /// </summary>
    /// <param name="nodeId">The node ID to search.</param>
    /// <returns>The pointer to the AtkComponent with the matching node ID, or a nullptr.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Fires a callback with the int provided.
    /// Fires a callback, using the given int as the value.
    /// </summary>
    /// <param name="callbackValue">The value to pass to the callback function.</param>
    /// <param name="callbackValue">The number to pass to the callback.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires a callback with the value pointer/array provided.
    /// Fire a callback using Atkvalues. To prevent UB, an array size must be specified.
    /// </summary>
    /// <param name="valueCount">The number of AtkValue pointers in the values array.</param>
    /// <param name="values">An array of AtkValue pointers to be read by the callback function.</param>
    /// <param name="close">Whether or not to close this AtkUnitBase after the callback has finished.</param>
    /// <param name="valueCount">How many <see cref="AtkValue"/>s are being passed.</param>
    /// <param name="values">Pointer to an array of <see cref="AtkValue"/>s.</param>
    /// <param name="close">Whether the addon should be closed.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    // valueCount must equal the number of entries behind values, since the pointer carries no
    // length of its own.
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires a callback with the value pointer/array provided, and gets the result if applicable.
    /// </summary>
    /// <param name="returnValue">An AtkValue pointer that will contain the result of the callback function, if applicable.</param>
    /// <param name="valueCount">The number of AtkValue pointers in the values array.</param>
    /// <param name="values">An array of AtkValue pointers to be read by the callback function.</param>
    /// <returns>A pointer to <paramref name="returnValue"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>
    /// Updates the collider list and optionally clears the currently focused node.
    /// </summary>
    /// <param name="clearFocus">Clears the focused <see cref="AtkResNode"/>, if specified.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Sets the supplied <paramref name="node"/> as the focused node for the calling addon.
    /// </summary>
    /// <param name="node">The node to focus.</param>
    /// <param name="setCursorFocusNode">
    /// Whether the game should also try to set the parent component as the cursor control target.
    /// </param>
    /// <param name="focusParam">The param to pass to the game when setting the focus.</param>
    /// <returns>Whether the node was successfully focused.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>
    /// Sets the focused node to a component's focus node.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// clean defaults to false and is forwarded unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The defaults for a3 and a4 are repeated in the string and span overloads, so changing them
    /// here means changing them there too.
    /// The span overload repeats these defaults for a3 and a4; keep both in step so the two forms
    /// behave alike.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    // As with FireCallback, valueCount must match the length of the array behind values.
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// The deltas are passed by pointer and forwarded as given, so the pointers must be valid for
    /// the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    // Both pointers must refer to valid shorts for the whole call.
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// All arguments are forwarded in the same order to AtkUnitBase.SetOperationGuideEx.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <summary>
    /// The index is passed through unchecked; any range rule is applied by AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// The width and height pointers are handed to AtkUnitBase unchanged and must point at writable
    /// shorts.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// a2 and a3 are passed through unchanged to AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// This returns the component node itself, unlike GetComponentByNodeId, which returns the
    /// component.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Each property reads or writes the matching member of the embedded AtkUnitBase. Setting one
    /// changes the live window state, not a copy.
    /// Returns whether the addon is ready to interact.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;
    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }
    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }
    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }
    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }
    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }
    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }
    /// <summary>
    /// Gets or sets whether the addon should draw.
    /// </summary>
    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        // Writes through to the base window's flag; this struct holds no separate copy.
        set => AtkUnitBase.IsVisible = value;
    }
    /// <summary>
    /// The span views the AtkUnitBase's value storage, so edits through it go to that storage.
    /// Gets the list of atk values as a span.
    /// Only use after accessing AtkUnitBase.AtkValues at least once.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    public AtkUnitBaseVisibilityState VisibilityState { get => AtkUnitBase.VisibilityState; set => AtkUnitBase.VisibilityState = value; }
    public AtkUnitBaseVisibilityState AppliedVisibilityState { get => AtkUnitBase.AppliedVisibilityState; set => AtkUnitBase.AppliedVisibilityState = value; }
    public AtkUnitBaseLoadState LoadState { get => AtkUnitBase.LoadState; set => AtkUnitBase.LoadState = value; }
    public bool DisableFocusability { get => AtkUnitBase.DisableFocusability; set => AtkUnitBase.DisableFocusability = value; }
    public bool DisableFocusOnShow { get => AtkUnitBase.DisableFocusOnShow; set => AtkUnitBase.DisableFocusOnShow = value; }
    public bool WasLoadUldByNameCalled { get => AtkUnitBase.WasLoadUldByNameCalled; set => AtkUnitBase.WasLoadUldByNameCalled = value; }
    public bool DisableHideTransition { get => AtkUnitBase.DisableHideTransition; set => AtkUnitBase.DisableHideTransition = value; }
    public bool DisableShowHideSoundEffects { get => AtkUnitBase.DisableShowHideSoundEffects; set => AtkUnitBase.DisableShowHideSoundEffects = value; }
    public bool EnableTitleBarContextMenu { get => AtkUnitBase.EnableTitleBarContextMenu; set => AtkUnitBase.EnableTitleBarContextMenu = value; }
    public bool DisableShowOnOpen { get => AtkUnitBase.DisableShowOnOpen; set => AtkUnitBase.DisableShowOnOpen = value; }
    /// <summary>
    /// The name is encoded to UTF-8 and terminated before being passed on as a C string. This uses
    /// the same encode, terminate and pin steps as the string overloads of LoadAddonConfig and
    /// SaveAddonConfig, so a change here should be made in all three.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Names of up to 511 UTF-8 bytes go in a 512-byte stack buffer, leaving one byte for the
        // terminator; longer names get a heap array of byteCount + 1. For example, 511 bytes fit
        // on the stack with the terminator at index 511, while 600 bytes allocate 601.
        var bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), bytes);
        // The native side reads a null-terminated string, and the buffer can be longer than the
        // encoded name, so the terminator is written right after the last encoded byte.
        bytes[byteCount] = 0;
        // Pinning keeps a heap-allocated buffer from being moved by the GC while the native call
        // reads it; stack memory is unaffected.
        fixed (byte* namePtr = &bytes.GetPinnableReference()) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Pins the span so its address cannot move while the native call runs.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        // No terminator is added here, so the span must already end with a zero byte. An empty
        // span pins to a null pointer.
        fixed (byte* namePtr = &name.GetPinnableReference()) {
            // The pointer is valid only inside this block. An empty span gives a null pointer. No
            // length is passed on, so the bytes must mark their own end.
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// The string is converted the same way as in LoadUldByName(string); the name is only valid for
    /// the duration of the call.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), bytes);
        bytes[byteCount] = 0;
        fixed (byte* namePtr = &bytes.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Like the other span overloads, this passes the bytes through unchanged and expects them to
    /// be null-terminated.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* namePtr = &name.GetPinnableReference()) {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// The string is converted the same way as in LoadUldByName(string); the name is only valid for
    /// the duration of the call.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        var bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), bytes);
        bytes[byteCount] = 0;
        fixed (byte* namePtr = &bytes.GetPinnableReference()) {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Like the other span overloads, this passes the bytes through unchanged and expects them to
    /// be null-terminated.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* namePtr = &name.GetPinnableReference()) {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef is required because the span points into this struct's own memory. The span is
    /// only valid while that memory stays in place.
    /// The name of the addon.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase._name;
    /// <summary>
    /// The name of the addon as a string.
    /// </summary>
    public string NameString {
        // The read stops at the first zero byte in _name and decodes it as UTF-8. It depends on a
        // terminator being present inside the buffer.
        get => AtkUnitBase.NameString;
        // The limit is 31 bytes, not 32, so the last byte of the 32-byte buffer can always
        // hold a terminator. A 31-byte name is accepted and a 32-byte name throws.
        set => AtkUnitBase.NameString = value;
    }
    /// <summary>
    /// The span covers the fixed-size array embedded in AtkUnitBase, so writes through it change
    /// the window's state directly.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    /// <summary>
    /// The span covers the fixed-size array embedded in AtkUnitBase, so writes through it change
    /// the window's state directly.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
    /// <summary>
    /// The span covers the fixed-size array embedded in AtkUnitBase, so writes through it change
    /// the window's state directly.
    /// The operation guide prompts displayed to the user.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
