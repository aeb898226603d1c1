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

/// <summary>
/// Addon AddonParameterWidget
/// </summary>
[GenerateInterop(false)]
[Addon("_ParameterWidget")]
[StructLayout(LayoutKind.Explicit, Size = 0x280)]
public unsafe partial struct AddonParameterWidget
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>Gets the global UI scale factor applied during rendering.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>Destroys this AtkUnitBase instance and releases its resources.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>Gets the current scale factor of this AtkUnitBase.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>Sets the logical size of this AtkUnitBase and propagates to child nodes.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>Returns the scaled width of this AtkUnitBase.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>Returns the scaled height of this AtkUnitBase.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>Gets the node pointer for the given node ID.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>Gets the text node for the given node ID.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>Gets the image node for the given node ID.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>Gets the component button for the given node ID.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <summary>Gets the component list for the given node ID.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>Gets the component base for the given node ID.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>Fires the addon's callback handler with an integer parameter.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>Fires the addon's callback handler with AtkValue parameters.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires the addon's callback handler and returns the result value.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>Updates the collision node list for mouse hit-testing.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Sets the focus on a node within this addon.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>Sets the focused component within this addon.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>Subscribes to an AtkArrayData for event-driven updates.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>Unsubscribes this addon from an AtkArrayData event.</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// Loads a uld for this addon with the given name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Sets the open transition parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the close transition parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Applies parameter values and updates the addon's original AtkValue array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Moves this AtkUnitBase by the specified delta offsets.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Checks if the specified node is contained within this addon's node tree.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    /// <summary>
    /// Sets an operation guide for this addon.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// Adds an operation guide for an addon identified by transient id.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <summary>
    /// Clears an operation guide at the specified index.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// Loads the addon config position.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// Saves the addon config position.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Gets the component node pointer for the given node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Whether this addon is ready (load state is Loaded).
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;
    /// <summary>
    /// Controls whether the user can close this addon via the close button.
    /// </summary>
    public bool DisableUserClose { readonly get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }
    /// <summary>
    /// Controls whether this addon's position and visibility are saved to the game config.
    /// </summary>
    public bool DisableAddonConfig { readonly get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }
    /// <summary>
    /// Controls whether text node values are automatically populated from game data sources.
    /// </summary>
    public bool EnableTextNodePopulation { readonly get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }
    /// <summary>
    /// Reads and writes the window base's flag of the same name.
    /// </summary>
    public bool EnableFilter { readonly get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }
    /// <summary>
    /// Controls whether the user can resize this addon by dragging its edge.
    /// </summary>
    public bool DisableUserScaling { readonly get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }
    /// <summary>Depth layer for rendering order.</summary>
    public uint DepthLayer { readonly get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }
    /// <summary>Whether this addon and its node tree are rendered.</summary>
    public bool IsVisible { readonly get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    /// <summary>Span over the <see cref="AtkValues"/> pointer.</summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    /// <summary>Controls whether this addon and its children are rendered.</summary>
    public AtkUnitBaseVisibilityState VisibilityState { readonly get => AtkUnitBase.VisibilityState; set => AtkUnitBase.VisibilityState = value; }
    /// <summary>
    /// The visibility state that was last applied to the UI rendering.
    /// </summary>
    public AtkUnitBaseVisibilityState AppliedVisibilityState { readonly get => AtkUnitBase.AppliedVisibilityState; set => AtkUnitBase.AppliedVisibilityState = value; }
    /// <summary>
    /// Current loading lifecycle state of this addon.
    /// </summary>
    public AtkUnitBaseLoadState LoadState { readonly get => AtkUnitBase.LoadState; set => AtkUnitBase.LoadState = value; }
    /// <summary>Controls whether this addon can receive input focus.</summary>
    public bool DisableFocusability { readonly get => AtkUnitBase.DisableFocusability; set => AtkUnitBase.DisableFocusability = value; }
    /// <summary>Controls whether the UI framework automatically assigns input focus when this addon becomes visible.</summary>
    public bool DisableFocusOnShow { readonly get => AtkUnitBase.DisableFocusOnShow; set => AtkUnitBase.DisableFocusOnShow = value; }
    /// <summary>Whether this addon was loaded by UldName/UldIndex</summary>
    public bool WasLoadUldByNameCalled { readonly get => AtkUnitBase.WasLoadUldByNameCalled; set => AtkUnitBase.WasLoadUldByNameCalled = value; }
    /// <summary>Controls whether the hide transition (slide-out animation) is skipped when this addon closes.</summary>
    public bool DisableHideTransition { readonly get => AtkUnitBase.DisableHideTransition; set => AtkUnitBase.DisableHideTransition = value; }
    /// <summary>Controls whether the sound effects are suppressed during show and hide.</summary>
    public bool DisableShowHideSoundEffects { readonly get => AtkUnitBase.DisableShowHideSoundEffects; set => AtkUnitBase.DisableShowHideSoundEffects = value; }
    /// <summary>Controls whether this addon's title bar has a context menu.</summary>
    public bool EnableTitleBarContextMenu { readonly get => AtkUnitBase.EnableTitleBarContextMenu; set => AtkUnitBase.EnableTitleBarContextMenu = value; }
    /// <summary>Controls whether this addon automatically shows itself when opened.</summary>
    public bool DisableShowOnOpen { readonly get => AtkUnitBase.DisableShowOnOpen; set => AtkUnitBase.DisableShowOnOpen = value; }

    /// <summary>
    /// Loads a uld for this addon with the given name.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The byte count, not the character count, decides the buffer size and where the
        // terminator goes.
        int length = Encoding.UTF8.GetByteCount(name);
        // A name of up to 511 bytes fits in the 512-byte stack buffer with one byte left for the
        // terminating zero. Longer names get a heap array of exactly length + 1. For example, a
        // 511-byte name puts its zero at index 511, while a 512-byte name uses a 513-byte array.
        Span<byte> buffer = length <= 511 ? stackalloc byte[512] : new byte[length + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // UTF8.GetBytes does not append a terminator, and the buffer can be longer than the name.
        // The zero must therefore go at index length, so the native side stops reading right after
        // the name.
        buffer[length] = 0;
        // Pinning keeps a heap-allocated buffer from moving while the native call reads it. The
        // pointer is valid only inside this block, so the callee must not keep it.
        fixed (byte* p = &buffer.GetPinnableReference())
        {
            // Hands off to the CStringPointer overload, which forwards to the shared window base.
            return LoadUldByName(p, a3, a4);
        }
    }

    /// <summary>
    /// Loads a uld for this addon with the given name.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // The bytes are passed unchanged and no terminator is added, so the caller's span must
        // already end with a zero byte. An empty span pins to a null reference, which makes p a
        // null pointer.
        fixed (byte* p = &name.GetPinnableReference())
        {
            // Hands off to the CStringPointer overload, which forwards to the shared window base.
            return LoadUldByName(p, a3, a4);
        }
    }

    /// <summary>
    /// Loads the addon config position.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // Same conversion as the string overload of LoadUldByName: the name is encoded as UTF-8
        // and gets an explicit terminating zero.
        int length = Encoding.UTF8.GetByteCount(name);
        // Up to 511 bytes go on the stack with room for the terminator. Longer names get a heap
        // array of length + 1.
        Span<byte> buffer = length <= 511 ? stackalloc byte[512] : new byte[length + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // GetBytes writes no terminator, so the zero is placed at index length.
        buffer[length] = 0;
        // The pinned pointer is valid only for the duration of the native call.
        fixed (byte* p = &buffer.GetPinnableReference())
        {
            // Hands off to the CStringPointer overload. The out pointers go through unchanged.
            return LoadAddonConfig(outWidth, outHeight, p, isInitialLoad);
        }
    }

    /// <summary>
    /// Loads the addon config position.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // The bytes are passed unchanged and no terminator is added, so the span must already end
        // with a zero byte. An empty span pins to a null pointer.
        fixed (byte* p = &name.GetPinnableReference())
        {
            // Hands off to the CStringPointer overload.
            return LoadAddonConfig(outWidth, outHeight, p, isInitialLoad);
        }
    }

    /// <summary>
    /// Saves the addon config position.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // Same conversion as the string overload of LoadUldByName: the name is encoded as UTF-8
        // and gets an explicit terminating zero.
        int length = Encoding.UTF8.GetByteCount(name);
        // Up to 511 bytes go on the stack with room for the terminator. Longer names get a heap
        // array of length + 1.
        Span<byte> buffer = length <= 511 ? stackalloc byte[512] : new byte[length + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // GetBytes writes no terminator, so the zero is placed at index length.
        buffer[length] = 0;
        // The pinned pointer is valid only for the duration of the native call.
        fixed (byte* p = &buffer.GetPinnableReference())
        {
            // Hands off to the CStringPointer overload.
            SaveAddonConfig(p, a2, a3);
        }
    }

    /// <summary>
    /// Saves the addon config position.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The bytes are passed unchanged and no terminator is added, so the span must already end
        // with a zero byte. An empty span pins to a null pointer.
        fixed (byte* p = &name.GetPinnableReference())
        {
            // Hands off to the CStringPointer overload.
            SaveAddonConfig(p, a2, a3);
        }
    }

    /// <summary>Get internal name string as span.</summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase._name;
    /// <summary>Internal name buffer. Limited to 32 bytes.</summary>
    public string NameString
    {
        // Decodes the bytes from the start of the name buffer up to the first zero byte.
        readonly get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(in AtkUnitBase._name[0])));
        set
        {
            // The name buffer holds 32 bytes, and one of them must stay free for the terminating
            // zero. So 31 encoded bytes is the limit and 32 or more throws. The check counts UTF-8
            // bytes, not characters, which means multi-byte characters lower the character limit.
            if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            Span<byte> span = AtkUnitBase._name;
            // This writes straight into the window base's name buffer. A value that passed the
            // size check always fits.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), span);
            // Only the terminator ends the new name, and bytes after it keep their old contents.
            // For example, writing "AB" over "ABCDE" leaves A, B, 0, D, E, which the getter reads
            // back as "AB".
            span[written] = 0;
        }
    }

    /// <summary>Node pointer array (2 slots).</summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    /// <summary>Focusable node pointer array (2 slots).</summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
    /// <summary>Operation guide array (5 slots).</summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
