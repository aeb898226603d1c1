using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// The explicit size must match the game's in-memory window exactly, because instances are read in
// place from native memory and fields are found by fixed offsets; a wrong size shifts everything
// that follows.
[StructLayout(LayoutKind.Explicit, Size = 0x29A0)]
[Addon("GlassSelect")]
[GenerateInterop(isInherited: false)]
#pragma warning disable CS9084
public unsafe partial struct AddonGlassSelect
#pragma warning restore CS9084
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// These spans view the struct's own inline arrays rather than copies, so writes go straight
    /// into the game window. UnscopedRef lets the span escape the property, and it stays valid only
    /// while this struct's memory does.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkComponentRadioButton>> Tabs => _tabs;

    /// <summary>
    /// Each entry is a view into game memory, so the span's length is fixed by the backing inline
    /// array, not by how many styles are shown.
    /// </summary>
    [UnscopedRef]
    public Span<GlassesStyleEntry> GlassesStyles => _glassesStyles;

    [UnscopedRef]
    public Span<Pointer<AtkComponentButton>> GlassesStyleButtons => _glassesStyleButtons;

    [UnscopedRef]
    public Span<GlassesEntry> Glasses => _glasses;

    /// <summary>
    /// The drag slots are pointers owned by the game; an entry may be null, so check it before
    /// dereferencing.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkComponentDragDrop>> GlassesDragDrops => _glassesDragDrops;

    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray4<Pointer<AtkComponentRadioButton>> _tabs;
    [FieldOffset(0x258), FixedSizeArray] internal FixedSizeArray20<GlassesStyleEntry> _glassesStyles;
    [FieldOffset(0x270), FixedSizeArray] internal FixedSizeArray20<Pointer<AtkComponentButton>> _glassesStyleButtons;
    [FieldOffset(0x310), FixedSizeArray] internal FixedSizeArray20<GlassesEntry> _glasses;
    [FieldOffset(0x328), FixedSizeArray] internal FixedSizeArray20<Pointer<AtkComponentDragDrop>> _glassesDragDrops;

    /// <summary>
    /// One style of glasses the window lists; the addon reads none of its fields.
    /// </summary>
    public struct GlassesStyleEntry;

    /// <summary>
    /// One pair of glasses the window lists; the addon reads none of its fields.
    /// </summary>
    public struct GlassesEntry;

    /// <summary>
    /// Every "new" member below hides the base window member of the same name and forwards to the
    /// embedded AtkUnitBase. This way callers holding this type reach the shared behaviour without
    /// casting.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new static float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect cleans up memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void Destructor()
    {
        this.AtkUnitBase.Destructor();
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect returns the scale value of the passed Client::UI::AddonGlassSelect.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScale()
    {
        return this.AtkUnitBase.GetScale();
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect sets its base size to the specified width and height.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetSize(ushort width, ushort height)
    {
        this.AtkUnitBase.SetSize(width, height);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect returns the width taking scale into account.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledWidth(bool getScaledWidth)
    {
        return this.AtkUnitBase.GetScaledWidth(getScaledWidth);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect returns the height taking scale into account.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledHeight(bool getScaledHeight)
    {
        return this.AtkUnitBase.GetScaledHeight(getScaledHeight);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the AtkResNode with the supplied node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkResNode* GetNodeById(uint nodeId)
    {
        return this.AtkUnitBase.GetNodeById(nodeId);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the AtkTextNode with the supplied node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return this.AtkUnitBase.GetTextNodeById(nodeId);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the AtkImageNode with the supplied node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return this.AtkUnitBase.GetImageNodeById(nodeId);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the AtkComponentButton component node with the supplied node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentButton* GetComponentButtonById(uint nodeId)
    {
        return this.AtkUnitBase.GetComponentButtonById(nodeId);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the AtkComponentList component node with the supplied node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentList* GetComponentListById(uint nodeId)
    {
        return this.AtkUnitBase.GetComponentListById(nodeId);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the Component::GUI::AtkComponentBase object from the supplied node using
    ///     subtraction.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return this.AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect fires the atk callback with subset of possible default parameters (aside from the
    ///     callback) for when you know the final values are simple.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallbackInt(int callbackValue)
    {
        return this.AtkUnitBase.FireCallbackInt(callbackValue);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect fires the atk callback for addon.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallback(uint valueCount,
        AtkValue*
            values, bool close = false)
    {
        // When close is true, the window is asked to close as part of firing the callback.
        return this.AtkUnitBase.FireCallback(valueCount, values, close);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect fires the atk callback for addon and return the result as a AtkValue.
    /// </summary>
    /// <remarks>
    ///     <para>This function mallocs an AtkValue for returnValue, and updates the pointer. Returns returnValue.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkValue* FireCallbackWithResult(AtkValue* returnValue,
        uint valueCount,
        AtkValue* values)
    {
        // The returned pointer is the same returnValue that was passed in, after the callback has
        // filled it.
        return this.AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect updates the cached collision node list.
    /// </summary>
    /// <remarks>
    ///     <para>
    ///         This method needs to be called whenever a node is added/splices are shifted around. Primarily useful for
    ///         checking if the mouse over node is different, or if node visibility, etc. needs to be updated.
    ///     </para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UpdateCollisionNodeList(bool clearFocus)
    {
        // Call this after adding nodes or reordering them, or mouse-over and visibility checks
        // work from a stale list.
        this.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect sets the AtkResNode used as a focus indicator for Client::UI::AddonGlassSelect.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
    {
        return this.AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect sets the Component::GUI::AtkComponentBase used as the focus indicator for
    ///     Client::UI::AddonGlassSelect.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetComponentFocusNode(AtkComponentBase* component)
    {
        this.AtkUnitBase.SetComponentFocusNode(component);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect subscribes the addon to load atkvalues from the specified array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
    {
        this.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect unsubscribes the addon to loading atkvalues from the specified array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
    {
        this.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect loads the uld by its name.
    /// </summary>
    /// <remarks>
    ///     <para>Should only be called in AtkUnitBase::OnSetup.</para>
    /// </remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
    {
        // Per the base remarks, this belongs in setup only; calling it later is outside what the
        // base expects.
        return this.AtkUnitBase.LoadUldByName(name, a3, a4);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect sets open transition values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        this.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect sets close transition values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        this.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect sets the AtkValues to be processed by OnRefresh in AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetAtkValues(uint valueCount,
        AtkValue*
            values)
    {
        return this.AtkUnitBase.SetAtkValues(valueCount, values);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect updates the position based on delta.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool MoveDelta(short* xDelta, short* yDelta)
    {
        return this.AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect returns whether the addon contains the supplied AtkResNode.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ContainsNode(AtkResNode* node)
    {
        return this.AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuide(OperationGuide* operationGuide)
    {
        return this.AtkUnitBase.SetOperationGuide(operationGuide);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint,
        int index, OperationGuidePoint point, short offsetX, short offsetY)
    {
        return this.AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ClearOperationGuide(int index)
    {
        return this.AtkUnitBase.ClearOperationGuide(index);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
    {
        return this.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SaveAddonConfig(CStringPointer name, bool a2, bool a3)
    {
        this.AtkUnitBase.SaveAddonConfig(name, a2, a3);
    }

    /// <summary>
    ///     Client::UI::AddonGlassSelect gets the AtkComponentNode with the supplied node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return this.AtkUnitBase.GetComponentNodeById(nodeId);
    }

    public new bool IsReady => this.AtkUnitBase.IsReady;

    public new bool DisableUserClose
    {
        get => this.AtkUnitBase.DisableUserClose;
        set => this.AtkUnitBase.DisableUserClose = value;
    }

    public new bool DisableAddonConfig
    {
        get => this.AtkUnitBase.DisableAddonConfig;
        set => this.AtkUnitBase.DisableAddonConfig = value;
    }

    public new bool EnableTextNodePopulation
    {
        get => this.AtkUnitBase.EnableTextNodePopulation;
        set => this.AtkUnitBase.EnableTextNodePopulation = value;
    }

    public new bool EnableFilter
    {
        get => this.AtkUnitBase.EnableFilter;
        set => this.AtkUnitBase.EnableFilter = value;
    }

    public new bool DisableUserScaling
    {
        get => this.AtkUnitBase.DisableUserScaling;
        set => this.AtkUnitBase.DisableUserScaling = value;
    }

    public new uint DepthLayer
    {
        get => this.AtkUnitBase.DepthLayer;
        set => this.AtkUnitBase.DepthLayer = value;
    }

    public new bool IsVisible
    {
        get => this.AtkUnitBase.IsVisible;
        set => this.AtkUnitBase.IsVisible = value;
    }

    public new Span<AtkValue> AtkValuesSpan => this.AtkUnitBase.AtkValuesSpan;

    public new AtkUnitBaseVisibilityState VisibilityState
    {
        get => this.AtkUnitBase.VisibilityState;
        set => this.AtkUnitBase.VisibilityState = value;
    }

    public new AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => this.AtkUnitBase.AppliedVisibilityState;
        set => this.AtkUnitBase.AppliedVisibilityState = value;
    }

    public new AtkUnitBaseLoadState LoadState
    {
        get => this.AtkUnitBase.LoadState;
        set => this.AtkUnitBase.LoadState = value;
    }

    public new bool DisableFocusability
    {
        get => this.AtkUnitBase.DisableFocusability;
        set => this.AtkUnitBase.DisableFocusability = value;
    }

    public new bool DisableFocusOnShow
    {
        get => this.AtkUnitBase.DisableFocusOnShow;
        set => this.AtkUnitBase.DisableFocusOnShow = value;
    }

    public new bool WasLoadUldByNameCalled
    {
        get => this.AtkUnitBase.WasLoadUldByNameCalled;
        set => this.AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public new bool DisableHideTransition
    {
        get => this.AtkUnitBase.DisableHideTransition;
        set => this.AtkUnitBase.DisableHideTransition = value;
    }

    public new bool DisableShowHideSoundEffects
    {
        get => this.AtkUnitBase.DisableShowHideSoundEffects;
        set => this.AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public new bool EnableTitleBarContextMenu
    {
        get => this.AtkUnitBase.EnableTitleBarContextMenu;
        set => this.AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public new bool DisableShowOnOpen
    {
        get => this.AtkUnitBase.DisableShowOnOpen;
        set => this.AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// The string is encoded to UTF-8 with a zero terminator, because the native side reads it as a
    /// C string. Names up to 511 bytes use a 512-byte stack buffer, which leaves one byte for the
    /// terminator. Longer names get a heap array of byteCount + 1. For example, a 600-byte name
    /// uses a 601-byte array with the zero at index 600.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount > 511 ? new byte[byteCount + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The terminator goes right after the encoded bytes. The stack buffer is not cleared, so
        // without this line the native reader would run into leftover stack contents.
        buffer[byteCount] = 0;
        // The buffer is pinned so the heap-array case cannot move while native code holds the
        // pointer.
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// The bytes are passed through unchanged, so the span must already end with a zero byte. No
    /// terminator is added here. An empty span pins as a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// This uses the same encode, terminate and pin steps as the string LoadUldByName overload,
    /// with the same 511-byte stack limit.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount > 511 ? new byte[byteCount + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// As with the other byte-span overloads, the caller must supply the zero terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// This uses the same encode, terminate and pin steps as the other string overloads.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount > 511 ? new byte[byteCount + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// The caller must include the zero terminator in the span.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// This is the raw 32-byte name buffer inside the base window, exposed for in-place edits.
    /// Anyone writing to it must keep a zero byte within it, or the NameString getter will read
    /// past the name.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => this.AtkUnitBase._name;

    public unsafe string NameString
    {
        // The getter reads up to the first zero byte and decodes it as UTF-8. It relies on the
        // terminator that the setter always writes.
        get => global::System.Text.Encoding.UTF8.GetString(
            MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit is 31 bytes, not characters, so one byte of the 32-byte buffer stays free
            // for the terminator. Multi-byte characters count fully; for example, ten 3-byte
            // characters need 30 bytes and are accepted.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);

            var byteCount = global::System.Text.Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // This ends the new name right after its bytes, so no tail of a longer previous name
            // is left visible.
            AtkUnitBase._name[byteCount] = 0;
            // The last byte is forced to zero as well, so the buffer is terminated even if other
            // code wrote to it directly.
            AtkUnitBase._name[31] = 0;
        }
    }

    /// <summary>
    /// These are views into the base window's node-pointer arrays, and entries may be null.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => this.AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => this.AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Changes through this span write straight into the base window's guide slots, the same ones
    /// that SetOperationGuideEx and ClearOperationGuide address by index.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => this.AtkUnitBase._operationGuides;
}
