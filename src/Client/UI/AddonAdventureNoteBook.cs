/*
 * Exposes the AdventureNoteBook addon as a fixed 0x650-byte struct whose first bytes are an
 * AtkUnitBase, and passes its methods and properties on to that embedded base. Because the base
 * sits at offset zero, a pointer to this struct and a pointer to its base hold the same address.
 * The forwarders are called on the field of this struct, so they act on the embedded data in place
 * rather than on a copy. The string and span overloads turn a managed name into a pinned byte
 * pointer and then call the pointer forms, which forward again to the base. The name and node-list
 * spans are views straight into the base's own storage.
 */
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x650)]
[Addon("AdventureNoteBook")]
[GenerateInterop]
public partial struct AddonAdventureNoteBook
{
    /// <summary>
    /// Placed at offset zero so the addon begins with its base data; every forwarding member below
    /// reads or writes through this field.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static, so it reads no state of this addon and only calls the base type's static method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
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
    public unsafe AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The defaults of 0 and 6 are repeated in the string and span overloads below, so every form
    /// passes the same values when those arguments are left out.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    /// <summary>
    /// Read-only here, while the flags and states below have setters that write straight into the
    /// base, so setting one here changes the base's stored value.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;
    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }
    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }
    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }
    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }
    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }
    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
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
    /// Encodes the name into a zero-terminated UTF-8 buffer. Up to 511 bytes fit the 512-byte stack
    /// buffer with room left for the terminator, and anything longer gets a heap array one byte
    /// larger than the encoded length. For example, a 511-byte name uses the stack buffer with its
    /// zero at index 511, while a 512-byte name gets a 513-byte array with its zero at index 512.
    /// </summary>
    public unsafe bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        // GetBytes writes exactly byteCount bytes from the start of the buffer, so the terminator
        // belongs at index byteCount right after them.
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;

        // Pinning keeps the buffer from moving while the native call reads it; the pointer is only
        // good inside this block.
        fixed (byte* namePtr = buffer)
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is appended here, unlike the string overload, so the span's bytes must already
    /// end with a zero for the name to stop there.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Pinning an empty span yields a null pointer, which is passed on as is.
        fixed (byte* namePtr = name)
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Uses the same 512-byte stack or heap buffer rule as the string form of LoadUldByName. The
    /// two size pointers are passed through untouched for the pointer overload to fill.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;

        fixed (byte* namePtr = buffer)
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// As with the other span overloads, the caller supplies the zero terminator inside the span,
    /// and an empty span pins to a null pointer.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = name)
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Builds the zero-terminated name the same way as the other string overloads, then forwards a2
    /// and a3 unchanged.
    /// </summary>
    public unsafe void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;

        fixed (byte* namePtr = buffer)
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Pins the caller's bytes directly with no copy, so the span must already hold the terminating
    /// zero.
    /// </summary>
    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = name)
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets this span refer to the base's name field inside this struct, so writes
    /// through it change the stored name and the span must not outlive the struct.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;
    /// <summary>
    /// The getter decodes bytes from the start of the name buffer up to the first zero. The setter
    /// rejects anything over 31 UTF-8 bytes so the terminator always fits in the 32-byte field. It
    /// then writes the bytes and puts a zero at the index GetBytes returns. For example, "Abc"
    /// writes 3 bytes and sets index 3 to zero, and a 31-byte name puts its zero at index 31.
    /// </summary>
    public unsafe string NameString { get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0]))); set { if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32); AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0; } }
    /// <summary>
    /// A live view over the base's array of node pointers, so assigning an element writes the
    /// pointer straight into the base.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    /// <summary>
    /// Like the moveable-node span, this shares storage with the base rather than copying it.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
    /// <summary>
    /// Returns the base's guide entries in place, so changes made through the span are seen by the
    /// base.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
