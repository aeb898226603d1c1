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
/// Memory structure for the native module of the AllianceList addon.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x478)]
[Addon("_AllianceList1", "_AllianceList2")]
[GenerateInterop(false)]
public unsafe partial struct AddonAllianceListX
{
    /// <summary>
    /// The base window sits at offset 0. Index i of the member, flag and icon arrays refers to the
    /// same member. The eight 2-byte flags end at 0x420, where the icons begin. The eight 4-byte
    /// icons end at 0x440, inside the 1144-byte size.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// The span points straight into this struct's fixed buffer, not at a copy. UnscopedRef lets it
    /// escape the getter, so it is only valid while the underlying native memory is alive. It
    /// always has 8 entries, whether or not every slot holds a member.
    /// </summary>
    [UnscopedRef] public Span<AllianceMemberStruct> AllianceMembers => new(Unsafe.AsPointer(ref _allianceMembers), 8);
    /// <summary>
    /// This is a view of 8 flag values over the struct's own memory. Writes through it change the
    /// native data directly.
    /// </summary>
    [UnscopedRef] public Span<ushort> UIFlags => new(Unsafe.AsPointer(ref _uIFlags), 8);
    /// <summary>
    /// This is a view of 8 icon ids over the struct's own memory. Like the other two spans, its
    /// length is fixed at 8.
    /// </summary>
    [UnscopedRef] public Span<uint> AllianceClassJobIconIds => new(Unsafe.AsPointer(ref _allianceClassJobIconIds), 8);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// Gets the positional scale of the atk element.
    /// </summary>
    /// <returns>A float value representing the present relative scale.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// Gets the scaled width of this AtkUnitBase.
    /// </summary>
    /// <param name="getScaledWidth">(Unused).</param>
    /// <returns>A float value representing the scaled width.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Gets the scaled height of this AtkUnitBase.
    /// </summary>
    /// <param name="getScaledHeight">(Unused).</param>
    /// <returns>A float value representing the scaled height.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Looks up an AtkResNode in this AtkUnitBase by its node ID.
    /// </summary>
    /// <param name="nodeId">Node ID of the node to target.</param>
    /// <returns>A pointer to an AtkResNode.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Looks up an AtkTextNode in this AtkUnitBase by its node ID.
    /// </summary>
    /// <param name="nodeId">Node ID of the node to target.</param>
    /// <returns>A pointer to an AtkTextNode.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>
    /// Looks up an AtkImageNode in this AtkUnitBase by its node ID.
    /// </summary>
    /// <param name="nodeId">Node ID of the node to target.</param>
    /// <returns>A pointer to an AtkImageNode.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Looks up an AtkComponentButton in this AtkUnitBase by its node ID.
    /// </summary>
    /// <param name="nodeId">Node ID of the node to target.</param>
    /// <returns>A pointer to an AtkComponentButton.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <summary>
    /// Looks up an AtkComponentList in this AtkUnitBase by its node ID.
    /// </summary>
    /// <param name="nodeId">Node ID of the node to target.</param>
    /// <returns>A pointer to an AtkComponentList.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>
    /// Get the AtkComponentBase belonging to a node ID. Only call this if you're
    /// sure the node is a component node.
    /// </summary>
    /// <param name="nodeId">Target node ID.</param>
    /// <returns>Pointer to the corresponding AtkComponentBase.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Fires a general event (for example, a button click event) to the corresponding AtkEventListener of this AtkUnitBase.
    /// </summary>
    /// <param name="callbackValue">Callback event ID. Can be positive or negative for events that send additional parameters.</param>
    /// <returns>True if the event was fired successfully, false otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires a specific general event (for example, a button click event) to the corresponding AtkEventListener of this AtkUnitBase.
    /// </summary>
    /// <param name="valueCount">The number of elements in the AtkValues chain being sent.</param>
    /// <param name="values">Pointer to an array of AtkValues.</param>
    /// <param name="close">When true, will close the attached addon if the callback returns false.</param>
    /// <returns>True if the event was fired successfully, false otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Fires a specific event (for example, a button click event) to the corresponding AtkEventListener of this AtkUnitBase expecting a result.
    /// </summary>
    /// <param name="returnValue">Storage for the AtkValue result.</param>
    /// <param name="valueCount">The number of elements in the array of AtkValues being sent.</param>
    /// <param name="values">First element of the array of AtkValues.</param>
    /// <returns>The modified value of returnValue.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) =>
        AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <summary>
    /// Updates the cursor focus state.
    /// </summary>
    /// <param name="clearFocus">Whether to clear the focus.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Method to give focus to a node (including collision/component/dragdrop nodes).
    /// </summary>
    /// <param name="node">AtkResNode to focus.</param>
    /// <param name="setCursorFocusNode">Whether to place cursor at the node.</param>
    /// <param name="focusParam">This is set to manager.packedNodeFocusInfo.param.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) =>
        AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <summary>
    /// Method to give focus to a nested component.
    /// </summary>
    /// <param name="component">AtkComponentBase to focus.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>
    /// Subscribes this AtkUnitBase to receive ArrayData change events.
    /// </summary>
    /// <param name="arrayType">Type of the ArrayData to subscribe to.</param>
    /// <param name="arrayIndex">Index of the ArrayData to subscribe to.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// Unsubscribes this AtkUnitBase from receiving ArrayData change events.
    /// </summary>
    /// <param name="arrayType">Type of the ArrayData to unsubscribe from.</param>
    /// <param name="arrayIndex">Index of the ArrayData to unsubscribe from.</param>
    /// <param name="clean">Whether to dispose the ArrayData after unsubscribing.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) =>
        AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The defaults 0 and 6 are forwarded as given to the base window.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) =>
        AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) =>
        AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) =>
        AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// The value count is forwarded unchanged, so it must match the number of elements behind the
    /// values pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) =>
        AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// The deltas are passed by pointer, and the base window receives those same addresses.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// All six arguments are forwarded unchanged, in the order the base method takes them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(
        uint addonTransientId,
        OperationGuidePoint relativePoint,
        int index,
        OperationGuidePoint point,
        short offsetX,
        short offsetY
    ) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) =>
        AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// Save this AtkUnitBase's visibility and position to config. Only works for addons that support being
    /// closed with ESC.
    /// </summary>
    /// <param name="name">Addon name.</param>
    /// <param name="a2">Unknown bool flag.</param>
    /// <param name="a3">Unknown bool flag.</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Looks up an ComponentNode in this AtkUnitBase by its node ID.
    /// </summary>
    /// <param name="nodeId">Node ID of the node to target.</param>
    /// <returns>A pointer to an ComponentNode.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Whether the addon is fully loaded and available.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// When true, the player cannot close the addon using the Escape button.
    /// </summary>
    public bool DisableUserClose
    {
        // Every flag property reads and writes the base window's state rather than a copy, so a
        // change here is immediately visible through AtkUnitBase and the other way round.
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

    /// <summary>
    /// Access the AtkValues as a Span.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Visibility state of this AtkUnitBase.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        // The requested visibility state is stored separately from AppliedVisibilityState, so
        // setting one does not update the other through this wrapper.
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    /// <summary>
    /// Visibility state that is currently actually applied to this AtkUnitBase.
    /// </summary>
    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <summary>
    /// Load state of this AtkUnitBase.
    /// </summary>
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

    /// <summary>
    /// Set to false if this addon will be added to the submodule addon tick event list instead.
    /// </summary>
    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// The managed string is encoded as UTF-8 and zero-terminated before being passed to the
    /// CStringPointer overload.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Names of up to 511 UTF-8 bytes go on a 512-byte stack buffer, leaving one byte for the
        // terminator; longer names get a heap array of exactly byteCount + 1. For example, 511
        // bytes fit on the stack with the zero at index 511, while 512 bytes need a 513-byte
        // array.
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // GetBytes writes only byteCount bytes and adds no terminator. The zero must be written
        // here because the native side reads the name as a C string.
        buffer[byteCount] = 0;
        // Pinning keeps a heap-allocated buffer from moving while the native call reads it. The
        // pointer is only valid inside this block.
        fixed (byte* bufferPtr = &buffer.GetPinnableReference())
        {
            return LoadUldByName(bufferPtr, a3, a4);
        }
    }

    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Unlike the string overload, this one appends no terminator, so the span must already end
        // with a zero byte. An empty span pins as a null pointer.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// The name is encoded as a zero-terminated UTF-8 string. The width and height pointers are
    /// forwarded unchanged.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Same sizing rule as the string LoadUldByName overload: up to 511 bytes use the 512-byte
        // stack buffer, and anything longer gets a byteCount + 1 heap array.
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The zero after the last encoded byte is what makes the buffer a valid C string for the
        // native call.
        buffer[byteCount] = 0;
        fixed (byte* bufferPtr = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, bufferPtr, isInitialLoad);
        }
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // As with the other span overload, the bytes are passed unchanged and must include their
        // own zero terminator.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// The name is converted to a zero-terminated UTF-8 buffer before being forwarded to the
    /// CStringPointer overload.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Same sizing rule: 511 bytes or fewer use the stack, and longer names get a heap array
        // one byte larger than the encoded name.
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // GetBytes leaves no terminator, so one is written explicitly before the buffer is passed
        // on.
        buffer[byteCount] = 0;
        fixed (byte* bufferPtr = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(bufferPtr, a2, a3);
        }
    }

    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The span is forwarded without copying or terminating, so it must already be
        // zero-terminated.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Addon name.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => new(Unsafe.AsPointer(ref AtkUnitBase._name), 32);

    /// <summary>
    /// Addon name, as a string.
    /// </summary>
    public string NameString
    {
        // Decoding stops at the first zero byte, so any bytes after it in the buffer are ignored.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The name buffer is 32 bytes, and one byte is kept for the terminator. A 31-byte name
            // is accepted, but a 32-byte name throws before anything is written.
            if (Encoding.UTF8.GetByteCount(value) >= 32)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // Only the encoded bytes are overwritten; the rest of the 32-byte buffer is left as it
            // was.
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), new Span<byte>(Unsafe.AsPointer(ref AtkUnitBase._name), 32));
            // The zero right after the new bytes ends the name, so the tail of a longer earlier
            // name is not read back.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// This is a fixed two-entry view over the base window's buffer. Entries are raw pointers and
    /// may be null.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => new(Unsafe.AsPointer(ref AtkUnitBase._additionalMoveableNodes), 2);
    /// <summary>
    /// This is a fixed two-entry view into the base window. Writes through it change the native
    /// data directly.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => new(Unsafe.AsPointer(ref AtkUnitBase._additionalFocusableNodes), 2);

    /// <summary>
    /// This is a view of five entries over the base window's operation guide storage. Indexes
    /// passed to ClearOperationGuide and SetOperationGuideEx refer into this shared base state.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => new(Unsafe.AsPointer(ref AtkUnitBase._operationGuides), 5);

    /// <summary>
    /// One alliance member's entry; its fields are not read here.
    /// </summary>
    public struct AllianceMemberStruct;
}
