using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Palette editing window
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0xA30)]
[Addon("LovmPaletteEdit")]
[GenerateInterop]
public unsafe partial struct AddonLovmPaletteEdit {
    /// <summary>
    /// Handles window and attached data deconstruction
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// Gets an AtkValue formatted as a span
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Returns the current value of <see cref="DepthLayer"/>
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Gets or sets if the addon should be marked as visible
    /// </summary>
    public bool IsVisible {
        // Visibility is read from the base window; this struct keeps no copy, so the value always
        // matches what the base window reports.
        get => AtkUnitBase.IsVisible;
        // Setting forwards to the base window, so the change is also seen through any other view
        // of the same window.
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// Returns if the addon is fully loaded and has no pending assets to load; does not actually check if the addon is visible
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// Gets or sets the name of the addon. Fixed length of 32 characters.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Gets or sets the name of the addon.
    /// </summary>
    public string NameString {
        // Reads up to the first zero byte of the name field and decodes those bytes as UTF-8. The
        // terminator is not part of the result, so a name that starts with a zero byte gives an
        // empty string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        // The order is check, then encode, then terminate. A 32-byte name would still fit the span
        // but leave no slot for the terminator, so the byte count must be checked before encoding.
        set {
            // The limit is 31 UTF-8 bytes, not 31 characters, because the 32-byte name field needs
            // one byte left for the zero terminator. ASCII letters count one byte each, but a
            // character that encodes to three bytes counts three. Ten such characters (30 bytes)
            // fit, while eleven (33 bytes) are rejected. A null value fails inside GetByteCount
            // before anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // Encodes straight into the 32-byte name field and returns the number of bytes
            // written. After the check above that number is at most 31. GetBytes writes no
            // terminator and leaves the bytes past that count unchanged.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // Ends the new name at index written, which is 0 to 31. Without this, a shorter name
            // would run into the tail of the old one: writing "Ab" over "Macro" would read back as
            // "Abcro". An empty string stores only the terminator at index 0.
            AtkUnitBase._name[written] = 0;
        }
    }

    /// <summary>
    /// Returns a span of Operation Guides. Fixed length of 5.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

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
    /// Gets the global UI scale.
    /// </summary>
    /// <returns>float</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Returns a Pointer to the node with a provided Id
    /// </summary>
    /// <param name="nodeId">The Id of the Node</param>
    /// <returns>A pointer to the AtkResNode</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <summary>
    /// Returns a Pointer to the AtkComponentNode with a provided node id
    /// </summary>
    /// <param name="nodeId">The Id of the AtkResNode</param>
    /// <returns>A pointer to the AtkComponentNode that inherits the AtkResNode with a provided nodeId</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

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
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetButtonNodeById(nodeId);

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
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Fires a callback method. Unlike <see cref="FireCallbackInt"/>, this takes a list of atk values to pass.
    /// </summary>
    /// <param name="valueCount">The number of value</param>
    /// <param name="values">The values to pass</param>
    /// <param name="close">Whether to close the addon after sending the callback</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// Updates the collision node list.
    /// </summary>
    /// <param name="clearFocus">Whether to clear the focus</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <summary>
    /// Adds a node to the end of the collision node list or makes it the first node if it isn't a component node and the existing first node isn't.
    /// </summary>
    /// <param name="node">Node to add</param>
    /// <param name="a3">???; <see cref="AtkUnitBase.SetFocusNode(Component.GUI.AtkResNode*, bool, uint)"/> passes true</param>
    /// <param name="a4">Set to -1 when <para>a3</para> is false and a4 is more than 1, falls back to 2000000 otherwise when a4 is 0; <see cref="AtkUnitBase.SetFocusNode(Component.GUI.AtkResNode*, bool, uint)"/> passes 0</param>
    /// <returns>True if node was added as first node</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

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
    /// Gets the addon by name and loads it using a pre-defined byte array.
    /// </summary>
    /// <param name="name">The name byte array to use</param>
    /// <param name="a3">???</param>
    /// <param name="a4">???</param>
    /// <returns>Whether the addon was successfully loaded</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// Gets the addon by name and loads it using a user-specified byte span.
    /// </summary>
    /// <param name="name">The name span to use.</param>
    /// <param name="a3">???</param>
    /// <param name="a4">???</param>
    /// <returns>Whether the addon was successfully loaded</returns>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        // Pins the span for the length of the call and passes only its address, with no length. An
        // empty span gives a null pointer. The pin ends when this statement exits, so the pointer
        // is only valid while the call runs.
        fixed (byte* namePtr = name)
            return LoadUldByName(namePtr, a3, a4);
    }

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
}
