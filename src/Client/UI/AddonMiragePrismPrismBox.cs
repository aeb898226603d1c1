/*
 * Maps a native UI window as a struct of 0x1438 bytes whose first part is an embedded AtkUnitBase.
 * Each method and property here passes straight through to that embedded field, so a call on this
 * struct reads or changes the same memory the base would. The string overloads encode a managed
 * string as null-terminated UTF-8 in a stack or heap buffer, pin it, and hand the pointer to the
 * CStringPointer overload. The span overloads pin the caller's bytes and pass them on unchanged.
 * The Name, NameString and span properties view fixed buffers stored inside the base in place.
 */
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

using static BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonMiragePrismPrismBox
[GenerateInterop]
[Addon("MiragePrismPrismBox")]
[StructLayout(LayoutKind.Explicit, Size = 0x1438)]
public unsafe partial struct AddonMiragePrismPrismBox
{
    /// <summary>
    /// Placing the base at offset zero means a pointer to this struct is also a valid pointer to
    /// its AtkUnitBase, which is what lets every wrapper below forward through this one field. The
    /// rest of the 0x1438 bytes past the base has no fields mapped in this struct.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetGlobalUIScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static new float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.Destructor"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void Destructor() => AtkUnitBase.Destructor();

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScale() => AtkUnitBase.GetScale();

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetSize"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetScaledWidth"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetScaledHeight"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetTextNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetImageNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetComponentButtonById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetComponentListById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetComponentByNodeId"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.FireCallbackInt"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.FireCallback"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.FireCallbackWithResult"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.UpdateCollisionNodeList"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetFocusNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetComponentFocusNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.UnsubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.LoadUldByName(InteropGenerator.Runtime.CStringPointer, byte, uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetOpenTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetCloseTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetAtkValues"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.MoveDelta"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.ContainsNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetOperationGuide"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SetOperationGuideEx"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.ClearOperationGuide"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.LoadAddonConfig(short*, short*, InteropGenerator.Runtime.CStringPointer, bool)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.SaveAddonConfig"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.IsReady"/>
    public new bool IsReady => AtkUnitBase.IsReady;

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableUserClose"/>
    public new bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableAddonConfig"/>
    public new bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.EnableTextNodePopulation"/>
    public new bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.EnableFilter"/>
    public new bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableUserScaling"/>
    public new bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DepthLayer"/>
    public new uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.IsVisible"/>
    public new bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.AtkValuesSpan"/>
    public new Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.VisibilityState"/>
    public new AtkUnitBaseVisibilityState VisibilityState { get => AtkUnitBase.VisibilityState; set => AtkUnitBase.VisibilityState = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.AppliedVisibilityState"/>
    public new AtkUnitBaseVisibilityState AppliedVisibilityState { get => AtkUnitBase.AppliedVisibilityState; set => AtkUnitBase.AppliedVisibilityState = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.LoadState"/>
    public new AtkUnitBaseLoadState LoadState { get => AtkUnitBase.LoadState; set => AtkUnitBase.LoadState = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableFocusability"/>
    public new bool DisableFocusability { get => AtkUnitBase.DisableFocusability; set => AtkUnitBase.DisableFocusability = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableFocusOnShow"/>
    public new bool DisableFocusOnShow { get => AtkUnitBase.DisableFocusOnShow; set => AtkUnitBase.DisableFocusOnShow = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.WasLoadUldByNameCalled"/>
    public new bool WasLoadUldByNameCalled { get => AtkUnitBase.WasLoadUldByNameCalled; set => AtkUnitBase.WasLoadUldByNameCalled = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableHideTransition"/>
    public new bool DisableHideTransition { get => AtkUnitBase.DisableHideTransition; set => AtkUnitBase.DisableHideTransition = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableShowHideSoundEffects"/>
    public new bool DisableShowHideSoundEffects { get => AtkUnitBase.DisableShowHideSoundEffects; set => AtkUnitBase.DisableShowHideSoundEffects = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.EnableTitleBarContextMenu"/>
    public new bool EnableTitleBarContextMenu { get => AtkUnitBase.EnableTitleBarContextMenu; set => AtkUnitBase.EnableTitleBarContextMenu = value; }

    /// <inheritdoc cref="Component.GUI.AtkUnitBase.DisableShowOnOpen"/>
    public new bool DisableShowOnOpen { get => AtkUnitBase.DisableShowOnOpen; set => AtkUnitBase.DisableShowOnOpen = value; }

    /// <inheritdoc cref="LoadUldByName(InteropGenerator.Runtime.CStringPointer, byte, uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Declaring the span as scoped stops it from escaping the method. That lets one variable
        // hold either stackalloc memory or a heap array, depending on the branch taken below.
        scoped Span<byte> buffer;
        // The count is in UTF-8 bytes, not characters, so "é" counts as 2. A null name throws
        // ArgumentNullException here, before any buffer is made.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // 511 is the largest byte count whose terminator still fits in the 512-byte stack buffer.
        // A 511-byte name puts its zero at index 511. A 512-byte name takes the heap path with a
        // 513-byte array.
        if (byteCount <= 511)
        {
            // stackalloc is faster than allocation
            // Stack memory from stackalloc lasts until the method returns, not until the end of
            // this block, so the buffer stays valid for the native call below.
            buffer = stackalloc byte[512];
        }
        else
        {
            // Buffer is too big, fallback to allocation
            buffer = new byte[byteCount + 1];
        }
        // Only the first byteCount bytes are written here. The return value is dropped because
        // it equals the count already known.
        _ = Encoding.UTF8.GetBytes(name, buffer);
        // The zero goes right after the last encoded byte. Anything in the stack buffer past this
        // index lies beyond the terminator, so a reader stopping at the first zero never sees it.
        buffer[byteCount] = 0;
        // Pinning matters for the heap branch, where the GC could otherwise move the array while
        // native code holds the pointer. The byte pointer then resolves to the CStringPointer
        // overload, whose bool result is returned unchanged.
        fixed (byte* pName = &MemoryMarshal.GetReference(buffer))
            return LoadUldByName(pName, a3, a4);
    }

    /// <inheritdoc cref="LoadUldByName(InteropGenerator.Runtime.CStringPointer, byte, uint)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is added here, so the native side reads from the span's first byte until
        // it meets a zero. For an empty span, GetReference yields a reference to where element
        // zero would be, and that reference may be null.
        fixed (byte* pName = &MemoryMarshal.GetReference(name))
            return LoadUldByName(pName, a3, a4);
    }

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, InteropGenerator.Runtime.CStringPointer, bool)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // This is the same encode, terminate and pin sequence as the string LoadUldByName
        // overload. Only the call it ends in differs, passing the two output pointers through
        // untouched.
        scoped Span<byte> buffer;
        // Measuring first in UTF-8 bytes decides both which buffer is used and where the
        // terminator goes. For example, "abc" gives 3, so the zero lands at index 3.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // The threshold is one less than the stack buffer size so the terminator always fits. A
        // count of 512 or more gets a heap array sized exactly byteCount plus one.
        if (byteCount <= 511)
        {
            // stackalloc is faster than allocation
            buffer = stackalloc byte[512];
        }
        else
        {
            // Buffer is too big, fallback to allocation
            buffer = new byte[byteCount + 1];
        }
        // Writes exactly byteCount bytes, leaving the next index for the terminator.
        _ = Encoding.UTF8.GetBytes(name, buffer);
        // Without this zero, the native reader would run past the name into whatever bytes follow
        // in the buffer.
        buffer[byteCount] = 0;
        // The fixed block keeps a heap-allocated buffer from moving during the call. outWidth and
        // outHeight go straight through, so whatever the CStringPointer overload writes through
        // them is what the caller gets.
        fixed (byte* pName = &MemoryMarshal.GetReference(buffer))
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }

    /// <inheritdoc cref="LoadAddonConfig(short*, short*, InteropGenerator.Runtime.CStringPointer, bool)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // The caller's bytes go through as they are, with no zero appended. A span that lacks a
        // terminator inside its own memory leaves the reader to go on past its end.
        fixed (byte* pName = &MemoryMarshal.GetReference(name))
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }

    /// <inheritdoc cref="SaveAddonConfig(InteropGenerator.Runtime.CStringPointer, bool, bool)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // Mirrors the two string overloads above. The one difference is the void call at the end,
        // so nothing comes back to the caller.
        scoped Span<byte> buffer;
        // A null string throws here, before a buffer is allocated or the native method is reached.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // At 511 bytes or fewer, the name plus its zero fits in 512 stack bytes. Larger names fall
        // back to a heap array sized to the exact need.
        if (byteCount <= 511)
        {
            // stackalloc is faster than allocation
            buffer = stackalloc byte[512];
        }
        else
        {
            // Buffer is too big, fallback to allocation
            buffer = new byte[byteCount + 1];
        }
        // Writes exactly byteCount bytes, leaving the next index for the terminator.
        _ = Encoding.UTF8.GetBytes(name, buffer);
        // The terminator index equals the encoded length because GetBytes fills indexes 0 through
        // byteCount minus 1.
        buffer[byteCount] = 0;
        // The pointer is valid only inside this fixed statement, so the native call has to happen
        // here and not after it.
        fixed (byte* pName = &MemoryMarshal.GetReference(buffer))
            SaveAddonConfig(pName, a2, a3);
    }

    /// <inheritdoc cref="SaveAddonConfig(InteropGenerator.Runtime.CStringPointer, bool, bool)"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // Pinning the span's first element gives the address of the caller's own memory, and no
        // copy is made before the call.
        fixed (byte* pName = &MemoryMarshal.GetReference(name))
            SaveAddonConfig(pName, a2, a3);
    }

    /// <summary>
    /// UnscopedRef lets the property return a span over a field of this struct instead of a copy.
    /// Writes through it change the name buffer in place, including bytes after the terminator.
    /// </summary>
    [UnscopedRef]
    public new Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Gets or sets the name of this AtkUnitBase as a managed string.
    /// </summary>
    public new string NameString
    {
        // CreateReadOnlySpanFromNullTerminated scans from the first name byte up to the first
        // zero, and only those bytes are decoded. A buffer holding "Ab\0xyz" reads back as "Ab".
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The check allows at most 31 bytes so the terminator stays inside the 32-byte size
            // reported to the throw helper. A 32-byte name throws before anything is written. A
            // null value throws from GetByteCount instead.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);

            // GetBytes returns the number of bytes it wrote, which is used directly as the
            // terminator index. For example, "Ab" writes 2 bytes and then sets _name[2] to zero.
            // Older bytes past that point stay in place, but the getter stops before them.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value, AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// The span aliases the pointer buffer in the base, so assigning an element changes the native
    /// struct directly. The length is fixed by that field.
    /// </summary>
    [UnscopedRef]
    public new Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Like AdditionalMoveableNodes, this returns a live view over the base's inline buffer rather
    /// than a copy, and the buffer's size sets the span's length.
    /// </summary>
    [UnscopedRef]
    public new Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Elements are OperationGuide structs held inline in the base, not pointers, so editing an
    /// element through this span changes the stored entry itself.
    /// </summary>
    [UnscopedRef]
    public new Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
