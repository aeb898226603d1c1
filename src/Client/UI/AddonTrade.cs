/*
 * Describes the Trade addon as a 0x378-byte struct laid over native memory, with an AtkUnitBase
 * window at offset zero and an AtkManagedInterface at 0x238. Almost every member forwards to one
 * of these two embedded fields, so it acts on the embedded data in place. Calls made on a by-value
 * copy of the struct therefore act on that copy rather than on the live object. String overloads
 * encode the text as UTF-8 into a zero-terminated buffer, pin it, and call the CStringPointer
 * overload. Span overloads pin the caller's bytes directly, and the properties read and write
 * state held inside AtkUnitBase.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("Trade")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x378)]
public unsafe partial struct AddonTrade
{
    /// <summary>
    /// Because this field sits at offset zero, a pointer to this struct is also a valid pointer to
    /// its AtkUnitBase, and the two can be cast to each other.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    /// <summary>
    /// The 0x378 struct size leaves 0x140 bytes from this offset to the end; the managed-interface
    /// methods further down forward here instead of to AtkUnitBase.
    /// </summary>
    [FieldOffset(0x238)] public AtkManagedInterface AtkManagedInterface;

    /// <summary>
    /// This method is static, so it needs no instance and reads the global scale through the
    /// AtkUnitBase type; GetScale below asks this addon's own base instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// The flag is passed through unchanged, and GetScaledHeight below follows the same pattern.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// The typed node lookups return whatever pointer AtkUnitBase produces; this wrapper adds no
    /// type check or null handling of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// Only the pointer and the count reach the base, so valueCount must match the number of
    /// AtkValue entries stored at values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The string and span overloads below repeat these defaults of 0 and 6 rather than inheriting
    /// them, so a change to the defaults has to be made in all three.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The UTF-8 byte count is taken first so the buffer can hold the encoded name plus one
        // terminating zero byte.
        var utf8Length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        // Names of up to 512 bytes use a 513-byte stack buffer, and longer names get a heap array
        // of exactly length plus one. For example, a 10-byte name uses the stack buffer, while a
        // 600-byte name allocates 601 bytes.
        Span<byte> buffer = utf8Length > 512 ? new byte[utf8Length + 1] : stackalloc byte[512 + 1];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The terminator goes at utf8Length rather than at the end of the buffer, so the native
        // side stops there and any leftover stack bytes after it do not matter.
        buffer[utf8Length] = 0;
        // Pinning keeps a heap-allocated buffer from moving while its address is in use, and the
        // byte pointer is passed on as the CStringPointer argument.
        fixed (byte* pBuffer = &buffer.GetPinnableReference())
            return LoadUldByName(pBuffer, a3, a4);
    }

    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is added here, so name must already end in a zero byte. An empty span pins
        // to a null pointer.
        fixed (byte* pName = &name.GetPinnableReference())
            return LoadUldByName(pName, a3, a4);
    }

    /// <summary>
    /// Duration, offsets and scale pass straight through, and the close transition below is set
    /// separately with the same parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// This uses the same count-plus-pointer convention as FireCallback, so valueCount must match
    /// the entries at values.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, CStringPointer, bool)"/>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // This uses the same UTF-8 encoding, 512-byte stack threshold and terminator placement as
        // the LoadUldByName string overload; only the final call differs.
        var utf8Length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = utf8Length > 512 ? new byte[utf8Length + 1] : stackalloc byte[512 + 1];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[utf8Length] = 0;
        fixed (byte* pBuffer = &buffer.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, pBuffer, isInitialLoad);
    }

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, CStringPointer, bool)"/>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // As with the LoadUldByName span form, the caller's bytes must already include the zero
        // terminator, and an empty span becomes a null pointer.
        fixed (byte* pName = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <inheritdoc cref="SaveAddonConfig(CStringPointer, bool, bool)"/>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // The buffer sizing matches the other string overloads: up to 512 bytes on the stack,
        // otherwise a heap array of length plus one.
        var utf8Length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = utf8Length > 512 ? new byte[utf8Length + 1] : stackalloc byte[512 + 1];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[utf8Length] = 0;
        fixed (byte* pBuffer = &buffer.GetPinnableReference())
            SaveAddonConfig(pBuffer, a2, a3);
    }

    /// <inheritdoc cref="SaveAddonConfig(CStringPointer, bool, bool)"/>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // The bytes are pinned and passed as they are, with no terminator appended.
        fixed (byte* pName = &name.GetPinnableReference())
            SaveAddonConfig(pName, a2, a3);
    }

    /// <summary>
    /// This method and the next two forward to AtkManagedInterface at 0x238 rather than to
    /// AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ManagedInvoke(int command, void* data, AtkResNode* node) => AtkManagedInterface.ManagedInvoke(command, data, node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ManagedHide() => AtkManagedInterface.ManagedHide();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUnitBase* GetManagedUnitBase() => AtkManagedInterface.GetManagedUnitBase();

    /// <summary>
    /// Despite its position after the managed-interface members, this lookup forwards to
    /// AtkUnitBase like the other node lookups.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>Gets a value indicating whether this addon is loaded and ready to be interacted with.</summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>Gets or sets a value indicating whether or not close via user interaction is disabled.</summary>
    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }

    /// <summary>Gets or sets a value indicating whether or not saving the addon config is disabled.</summary>
    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }

    /// <summary>Gets or sets a value indicating whether or not proper text node population (i.e. via tooltips) is enabled.</summary>
    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }

    /// <summary>Gets or sets a value indicating whether or not filtering is enabled.</summary>
    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }

    /// <summary>Gets or sets a value indicating whether or not the user can resize the window by dragging its edges.</summary>
    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }

    /// <summary>Gets or sets the depth layer of this addon.</summary>
    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }

    /// <summary>Gets or sets a value indicating whether or not this addon is visible.</summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }

    /// <summary>
    /// The span views the base's AtkValue storage, so writes through it change the live values, and
    /// its length comes from AtkUnitBase.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// VisibilityState and AppliedVisibilityState each map to their own AtkUnitBase property, so
    /// setting one here leaves the other untouched.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState { get => AtkUnitBase.VisibilityState; set => AtkUnitBase.VisibilityState = value; }
    public AtkUnitBaseVisibilityState AppliedVisibilityState { get => AtkUnitBase.AppliedVisibilityState; set => AtkUnitBase.AppliedVisibilityState = value; }

    public AtkUnitBaseLoadState LoadState { get => AtkUnitBase.LoadState; set => AtkUnitBase.LoadState = value; }

    public bool DisableFocusability { get => AtkUnitBase.DisableFocusability; set => AtkUnitBase.DisableFocusability = value; }

    public bool DisableFocusOnShow { get => AtkUnitBase.DisableFocusOnShow; set => AtkUnitBase.DisableFocusOnShow = value; }

    /// <summary>Gets or sets a value indicating whether this addon was called with LoadUldByName.</summary>
    public bool WasLoadUldByNameCalled { get => AtkUnitBase.WasLoadUldByNameCalled; set => AtkUnitBase.WasLoadUldByNameCalled = value; }

    public bool DisableHideTransition { get => AtkUnitBase.DisableHideTransition; set => AtkUnitBase.DisableHideTransition = value; }

    public bool DisableShowHideSoundEffects { get => AtkUnitBase.DisableShowHideSoundEffects; set => AtkUnitBase.DisableShowHideSoundEffects = value; }

    public bool EnableTitleBarContextMenu { get => AtkUnitBase.EnableTitleBarContextMenu; set => AtkUnitBase.EnableTitleBarContextMenu = value; }

    public bool DisableShowOnOpen { get => AtkUnitBase.DisableShowOnOpen; set => AtkUnitBase.DisableShowOnOpen = value; }
    /// <summary>
    /// UnscopedRef lets the span point at the _name bytes inside this struct, so the span is valid
    /// only while that struct is; NameString's setter writes through it.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        get => AtkUnitBase.NameString;
        set
        {
            // Names over 31 UTF-8 bytes are rejected so the encoded text plus a zero fits the
            // 32-byte field; for example, 31 bytes pass and 32 throw.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // The name is encoded straight into the field, and the returned byte count becomes the
            // index of the terminator.
            var written = global::System.Text.Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // A 5-byte name gets its zero at index 5; older bytes after that point remain but sit
            // past the terminator.
            Name[written] = 0;
            // Index 31 is zeroed on every set as well, so the field's last byte is zero whatever
            // it held before.
            Name[31] = 0;
        }
    }

    /// <summary>
    /// This span covers the base's array of node pointers, so entries read or replaced through it
    /// change the addon's data in place.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Like the node spans above, this view writes straight into the base's OperationGuide array.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
