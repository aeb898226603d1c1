/*
 * Maps a 0x980-byte native UI addon struct whose first member is an embedded AtkUnitBase, and
 * exposes that base's methods and properties directly on the outer type by forwarding each one to
 * the field. The string overloads encode a name to null-terminated UTF-8, pin the buffer and hand
 * the pointer to the CStringPointer overloads, which in turn forward to the base. The span
 * properties turn fixed-size arrays inside the base into spans over the same memory. Because every
 * member reads or writes through the AtkUnitBase field, nothing here keeps state of its own.
 */
using System;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Attributes;
using System.Runtime.CompilerServices;
using InteropGenerator.Runtime;
using System.Diagnostics.CodeAnalysis;
using BRAVOMEXClientStructs.Interop;
using System.Runtime.InteropServices;
using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(false)]
[Addon("_HudLayoutScreen")]
[StructLayout(LayoutKind.Explicit, Size = 0x980)]
public unsafe partial struct AddonHudLayoutScreen
{
    /// <summary>
    /// Placed at offset zero, so the addon's address is also the base's address, and a pointer to
    /// this struct can be used wherever the base is expected. The screen-specific data lies after
    /// it, inside the 0x980-byte size.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Each forwarding member calls the same member on the embedded base. Inside a struct instance
    /// member the field is reached through this, so when the addon is accessed through a pointer
    /// the call acts on the native memory in place rather than on a copy.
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// close defaults to false, so a plain callback leaves the addon open unless the caller opts
    /// in.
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
    /// The default values of a3 and a4 are passed through to the base unchanged.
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

    /// <summary>
    /// Read-only: only a getter is forwarded, unlike the flag properties below, which forward both
    /// get and set.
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
    /// Encodes the name as UTF-8 and appends a zero byte so the native side can find the end of the
    /// string.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        // Names under 512 bytes use a 512-byte stack buffer, which avoids a heap allocation.
        // Longer names get a heap array one byte larger than the encoding. For example, a 511-byte
        // name stays on the stack with its terminator at index 511, while a 512-byte name moves to
        // a 513-byte heap array.
        Span<byte> buffer = byteCount < 512 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The terminator sits at index byteCount, which always falls inside the buffer: at most
        // 511 in the stack case, or the extra slot in the heap case.
        buffer[byteCount] = 0;
        // Pinning keeps a heap buffer from moving while the pointer is in use. The pointer is only
        // valid for the duration of the call inside the fixed block.
        fixed (byte* ptr = buffer)
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// No terminator is appended here, so the span's own bytes must already end the string. An
    /// empty span pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* ptr = name)
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Follows the same encode, terminate and pin steps as the string LoadUldByName, and passes the
    /// two output pointers through untouched.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount < 512 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* ptr = buffer)
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// The bytes are passed as given, so the caller supplies the terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* ptr = name)
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// Builds the terminated UTF-8 name the same way as the other string overloads before saving.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount < 512 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* ptr = buffer)
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// Pins the caller's bytes without copying or terminating them.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* ptr = name)
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// UnscopedRef lets this instance member return a span over its own field. The span covers all
    /// 32 bytes of the name storage, including any bytes after the terminator.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => MemoryMarshal.CreateSpan(ref AtkUnitBase._name[0], 32);
    /// <summary>
    /// Reads and writes the same 32-byte name storage as text.
    /// </summary>
    public string NameString
    {
        // Decodes only the bytes before the first zero. For example, storage holding "Abc"
        // followed by zeros yields "Abc".
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit is 31 bytes because one of the 32 must hold the terminator. A 32-byte name
            // throws before any storage is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
            {
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            }
            // GetBytes returns the number of bytes written, and the zero goes right after them.
            // For example, "Test" writes four bytes and sets index 4 to zero. Bytes after the
            // terminator keep their old contents.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), MemoryMarshal.CreateSpan(ref AtkUnitBase._name[0], 32))] = 0;
        }
    }

    /// <summary>
    /// Exposes two node pointer slots from the base as a span. Writes through the span change the
    /// base directly.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => MemoryMarshal.CreateSpan(ref AtkUnitBase._additionalMoveableNodes[0], 2);

    /// <summary>
    /// Also a two-slot span over base storage, kept separate from the moveable slots above.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => MemoryMarshal.CreateSpan(ref AtkUnitBase._additionalFocusableNodes[0], 2);

    /// <summary>
    /// Spans five OperationGuide entries in place. Code that indexes it, such as the index passed
    /// to ClearOperationGuide, refers to the same storage.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => MemoryMarshal.CreateSpan(ref AtkUnitBase._operationGuides[0], 5);
}
