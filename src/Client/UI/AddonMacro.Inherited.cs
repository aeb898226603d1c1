using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.String;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Original Size 12496
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x30D0)]
[Addon("Macro")]
[GenerateInterop]
public unsafe partial struct AddonMacro {
    /// <summary>
    /// Array of drag and drop components used for macro icons
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkComponentDragDrop>> DragDropComponent => _dragDropComponent;

    /// <summary>
    /// Array of icon ids used to save/restore macro icons
    /// </summary>
    [UnscopedRef]
    public Span<int> MacroSetIcon => _macroSetIcon;

    /// <summary>
    /// Array of macro names
    /// </summary>
    [UnscopedRef]
    public Span<Utf8String> MacroName => _macroName;

    /// <summary>
    /// Array of bools indicating whether a macro has been created
    /// </summary>
    [UnscopedRef]
    public Span<bool> MacroCreated => _macroCreated;

    /// <summary>
    /// Handles window and attached data deconstruction
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// This method returns the scale of the AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    /// <summary>
    /// Sets the size of the AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// Gets the width of the AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <summary>
    /// Gets the height of the AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Gets the global UI scale.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Returns a Pointer to the node with a provided Id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Returns a Pointer to the text node with a provided Id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <summary>
    /// Returns a Pointer to the image node with a provided Id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Returns a Pointer to the AtkComponentButton with a provided node id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetButtonNodeById(nodeId);

    /// <summary>
    /// Returns a Pointer to the AtkComponentList with a provided node id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <summary>
    /// Returns a Pointer to the AtkComponentBase with a provided node id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Formats a given param into AtkValues and fires the callback method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires a callback method with a list of atk values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Updates the collision node list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Adds a node to the collision node list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    /// <summary>
    /// Subscribes to receive atk array data event
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <summary>
    /// Unsubscribes from receiving atk array data event
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// Loads the addon by name using a byte array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Sets the open transition animation for this addon
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the close transition animation for this addon
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Sets the atk values of the addon
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Moves the addon
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <summary>
    /// Checks if the AtkUnitBase contains a node with a given node pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    /// <summary>
    /// Returns a Pointer to the AtkComponentNode with a provided node id
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Returns the current depth layer
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Gets or sets if the addon should be marked as visible
    /// </summary>
    public bool IsVisible {
        // Visibility belongs to the base window; nothing is cached here.
        get => AtkUnitBase.IsVisible;
        // Writes through to the base window.
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// Returns if the addon is fully loaded
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// Gets an AtkValue formatted as a span
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Loads the addon by name using a byte span.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        // Pins the span only while the call runs and passes its address without a length. An empty
        // span yields a null pointer.
        fixed (byte* namePtr = name)
            return LoadUldByName(namePtr, a3, a4);
    }

    /// <summary>
    /// Gets the name of the addon. Fixed length of 32 characters.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Gets or sets the name of the addon.
    /// </summary>
    public string NameString {
        // Decodes the bytes before the first zero as UTF-8; the zero itself is excluded from the
        // string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        // The check must run before encoding: a 32-byte value would fit the span but leave no
        // index free for the terminator.
        set {
            // Counts UTF-8 bytes, not characters, and allows 31 so one byte of the 32-byte field
            // stays free for the terminator. Five three-byte characters (15 bytes) pass, while
            // eleven (33 bytes) do not. A null value fails here, before the field is touched.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // GetBytes fills the field from the start, returns the byte count and adds no
            // terminator itself.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // Terminates the name at index written (0 to 31) so no leftover bytes from a longer
            // previous name are read back. For example, "Ab" over "Macro" would otherwise read
            // "Abcro". An empty string leaves just a zero at index 0.
            AtkUnitBase._name[written] = 0;
        }
    }

    /// <summary>
    /// Returns a span of Operation Guides. Fixed length of 5.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
