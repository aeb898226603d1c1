/*
 * Exposes a native UI window as a struct of explicit layout whose AtkUnitBase field sits at offset
 * 0, so the same memory can be read either as this addon or as its base. Every method and property
 * forwards to that embedded field, and none keeps state of its own. The string and byte-span
 * overloads at the end turn managed names into pinned, zero-terminated byte pointers. They then
 * pass that pointer on to the pointer-based overload of the same method.
 */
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

[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("SelectOk")]
[StructLayout(LayoutKind.Explicit, Size = 0x2C0)]
public unsafe partial struct AddonSelectOk
{
    /// <summary>
    /// Placed at offset 0 inside the 0x2C0-byte layout, so the addon's address is also its base's
    /// address and every forwarded call works on the addon's own memory.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static, so it needs no addon instance and forwards straight to the static member of the base
    /// type.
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
    /// The callback members hand their arguments to the base unchanged; the AtkValue pointers and
    /// counts must stay valid for the length of the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    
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
    /// Pointer-based form that the string and span overloads below call once they have a pinned
    /// name.
    /// </summary>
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
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    
    #region Properties
    /// <summary>
    /// Each property reads or writes the matching member of the embedded base, so a setter here
    /// changes the base's state directly.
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
    /// The span comes straight from the base, and writes through it land in the addon's own values.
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
    /// Encodes the name as UTF-8 into a buffer one byte longer than the text and sets a zero after
    /// the last byte, so the pointer names a zero-terminated string. A name of up to 511 bytes uses
    /// a 512-byte stack buffer. For example, the 9-byte "AddonName" fills indexes 0 to 8 and puts
    /// the zero at index 9. A 600-byte name gets a heap array of 601 bytes instead, with the zero
    /// at index 600.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;

        // Pinning keeps a heap buffer from moving while the native side reads it; a stack buffer
        // is already fixed in place.
        fixed (byte* ptr = &span.GetPinnableReference())
        {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// The caller's bytes are pinned as given and no terminator is added, so they must already end
    /// in a zero. An empty span pins to a null pointer. The scoped modifier keeps the span from
    /// outliving this call.
    /// </summary>
    public bool LoadUldByName(scoped ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* ptr = &name.GetPinnableReference())
        {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// Builds the name in the same way as the string form of LoadUldByName: 512 bytes on the stack
    /// up to 511 bytes of text, otherwise a heap array one byte longer than the text.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // The byte count, not the character count, picks the buffer and the terminator index. A
        // name of 300 characters that are each two bytes in UTF-8 is 600 bytes, so it goes to the
        // heap.
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;

        fixed (byte* ptr = &span.GetPinnableReference())
        {
            // The width and height pointers go through unchanged, so they must point to writable
            // shorts for the length of the call.
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// As with the other span overloads, the bytes must already carry their own terminating zero.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, scoped ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* ptr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// Builds its zero-terminated name in the same way as the two string overloads above, then pins
    /// it for the pointer-based save.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteLength] = 0;

        fixed (byte* ptr = &span.GetPinnableReference())
        {
            SaveAddonConfig(ptr, a2, a3);
        }
    }
    
    /// <summary>
    /// Passes the caller's bytes through pinned and unchanged; there is no length check or
    /// terminator here.
    /// </summary>
    public void SaveAddonConfig(scoped ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* ptr = &name.GetPinnableReference())
        {
            SaveAddonConfig(ptr, a2, a3);
        }
    }
    
    
    /// <summary>
    /// UnscopedRef lets the getter return a span over the struct's own name field. Writes through
    /// it change the addon's stored name in place, and they add no terminator.
    /// </summary>
    public Span<byte> Name { [UnscopedRef] get => AtkUnitBase._name; }
    public string NameString
    {
        // Decodes the bytes up to the first zero, so anything stored after that zero is not part
        // of the string.
        get { fixed (byte* ptr = &AtkUnitBase._name[0]) return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(ptr)); }
        set
        {
            var valueBytesLength = Encoding.UTF8.GetByteCount(value);
            // At most 31 bytes are allowed, which leaves room inside the 32 given to the throw
            // helper for the terminating zero. A 31-byte value takes indexes 0 to 30 and its zero
            // goes at index 31. A 32-byte value throws before anything is written.
            if (valueBytesLength > 31) ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The zero right after the new bytes ends the name there for readers such as the
            // getter, whatever a longer earlier name left behind.
            AtkUnitBase._name[valueBytesLength] = 0;
        }
    }
    /// <summary>
    /// This and the next two getters return spans that alias arrays inside the base. A change made
    /// through one is a change to the addon's own node pointers or operation guides.
    /// </summary>
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes { [UnscopedRef] get => AtkUnitBase._additionalMoveableNodes; }
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes { [UnscopedRef] get => AtkUnitBase._additionalFocusableNodes; }
    public Span<OperationGuide> OperationGuides { [UnscopedRef] get => AtkUnitBase._operationGuides; }
    
    #endregion
}
