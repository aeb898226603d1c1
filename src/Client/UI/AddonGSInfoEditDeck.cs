/*
 * Overlays a native UI window's memory with a fixed-layout struct whose base `AtkUnitBase` sits at
 * offset zero, and forwards every call and property to that base. Overloads taking a `string`
 * encode it as UTF-8 into a zero-terminated buffer, pin it, and call the pointer overload. The
 * `ReadOnlySpan<byte>` overloads skip the encoding and pin the caller's bytes directly. Name
 * access reads and writes the base's 32-byte name buffer in place.
 */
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

[StructLayout(LayoutKind.Explicit, Size = 0xD90)]
[Addon("GSInfoEditDeck")]
[GenerateInterop]
public unsafe partial struct AddonGSInfoEditDeck
{
    /// <summary>
    /// Placing the base at offset 0 means a pointer to this struct is also a valid pointer to its
    /// `AtkUnitBase`. The declared size is larger than the base, and the remaining bytes are not
    /// mapped here.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static: it forwards to the base type's static method and does not read this instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => Component.GUI.AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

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

    /// <summary>
    /// Like the other members, this only delegates to the embedded base, so its behaviour is
    /// exactly the base's.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// `close` defaults to false, so callers must opt in explicitly to pass true through to the
    /// base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// The caller supplies `returnValue` storage, and the returned pointer comes straight from the
    /// base call.
    /// </summary>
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY)
        => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Only a getter is forwarded, so this wrapper cannot change readiness.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }

    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }

    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }

    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }

    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }

    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }

    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }

    /// <summary>
    /// The span covers the base's value storage, so writes through it change the live window data
    /// rather than a copy.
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
    /// Example: "abc" is 3 bytes, so it fits the 512-byte stack buffer, takes bytes 0–2, and byte 3
    /// becomes 0. A 600-byte name exceeds 511 and gets a 601-byte heap array instead. The 511 limit
    /// leaves one byte of the stack buffer for the terminator.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Choosing the stack only below the limit keeps large names from growing the stack without
        // bound.
        Span<byte> zeroTerminated = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        _ = Encoding.UTF8.GetBytes(name, zeroTerminated);
        // The explicit zero marks where the name ends for the native side, whatever the buffer
        // held beyond the encoded bytes.
        zeroTerminated[byteCount] = 0;

        // Pinning stops the garbage collector moving a heap-allocated array during the call. The
        // pointer is valid only inside this statement.
        fixed (byte* pName = &zeroTerminated.GetPinnableReference())
            return LoadUldByName(pName, a3, a4);
    }

    /// <summary>
    /// No terminator is added here, so the bytes must already end in zero. An empty span pins to a
    /// null pointer, because its pinnable reference is null.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* pName = &name.GetPinnableReference())
            return LoadUldByName(pName, a3, a4);
    }

    /// <summary>
    /// Same encode-terminate-pin steps as the `string` name overload above. The width and height
    /// pointers pass through unchanged for the base call to use.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> zeroTerminated = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        _ = Encoding.UTF8.GetBytes(name, zeroTerminated);
        zeroTerminated[byteCount] = 0;

        fixed (byte* pName = &zeroTerminated.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }

    /// <summary>
    /// The caller's bytes are passed as they are, so they must already be zero-terminated.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* pName = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }

    /// <summary>
    /// Encodes the name into a zero-terminated buffer using the same size rule, then saves through
    /// the pointer overload.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> zeroTerminated = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        _ = Encoding.UTF8.GetBytes(name, zeroTerminated);
        zeroTerminated[byteCount] = 0;

        fixed (byte* pName = &zeroTerminated.GetPinnableReference())
            SaveAddonConfig(pName, a2, a3);
    }

    /// <summary>
    /// Like the other span overloads, this relies on the caller's bytes already ending in zero.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* pName = &name.GetPinnableReference())
            SaveAddonConfig(pName, a2, a3);
    }

    /// <summary>
    /// `UnscopedRef` lets the property return a span over this struct's own field. The span stays
    /// valid only while the struct stays where it is in memory.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        get
        {
            // Decoding stops at the first zero byte. The setter ending the name with a zero keeps
            // that search inside the 32-byte buffer.
            fixed (byte* pName = &AtkUnitBase._name[0])
                return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(pName));
        }
        // Example: "Deck" encodes to 4 bytes at indices 0–3, and index 4 becomes 0. A 31-byte name
        // fills 0–30 with the zero at 31, while 32 or more bytes throw before anything is written.
        set
        {
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // `GetBytes` returns the encoded length, which is used directly as the terminator's
            // index. Bytes after the terminator keep their old values.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value, AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// The span covers the base's fixed array of node pointers. Entries may be null, and the array
    /// length is set by the base field.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Like the movable list, writes through this span change the base's array directly.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// The span covers the base's guide entries in place, so edits reach the native data without a
    /// copy.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
