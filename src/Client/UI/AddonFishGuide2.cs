/*
 * Presents the FishGuide2 window's native memory as a struct whose single field is the shared
 * window base, and hands its calls, flags and spans on to that field so callers can use the window
 * without casting. Overloads taking a managed string turn it into a zero-terminated UTF-8 buffer,
 * pin it and pass the address to the matching pointer overload. Span overloads pin the caller's
 * bytes and pass them on unchanged. The name members read and write the base's 32-byte name field
 * in place. Spans and the name getter point into the struct's own storage, so they are valid only
 * while the struct stays at its native address.
 */
using System;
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

/// <summary>
/// View of the FishGuide2 window, 0xAB8 bytes. Only the base at 0x0 is declared, so every
/// member here reaches the base alone.
/// </summary>
[Addon("FishGuide2")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0xAB8)]
public unsafe partial struct AddonFishGuide2
{
    /// <summary>
    /// Static, so it needs no window instance and simply returns what the base's static of the same
    /// name returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Runs the base destructor on the embedded base at offset zero, which is this struct's own
    /// memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// The flag is passed through unchanged; what it selects is decided by the base method, and the
    /// same holds for the height variant below.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// The typed lookups below all take the same node id and differ only in the pointer type the
    /// base returns, which is handed back without any check here.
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

    /// <summary>
    /// Sends a single int, while FireCallback below takes a value count with a pointer to that many
    /// values, and its close flag defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// The caller's returnValue pointer goes to the base, and the pointer the base returns comes
    /// back as is.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
        => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
        => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>
    /// Subscribe and Unsubscribe take the same array type and index pair, so an unsubscribe must
    /// name the pair used when subscribing; clean defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
        => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The defaults a3 = 0 and a4 = 6 match those of the string and span overloads further down, so
    /// all three forms send the same values when the caller omits them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
        => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// Both delta pointers are handed to the base as is, so they must stay valid for the length of
    /// the call.
    /// </summary>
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

    /// <summary>
    /// The width and height pointers are passed to the base untouched; the string and span
    /// overloads below end up here after building a pointer for the name.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
        => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only here because only a getter is forwarded.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// Each property of this kind reads and writes the same-named base member directly, so a change
    /// made through this view is a change to the base's memory.
    /// </summary>
    public bool DisableUserClose
    {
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

    /// <summary>
    /// Is this AtkUnitBase visible?
    /// </summary>
    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// The span is the one the base builds, so its length and lifetime are the base's.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The requested and applied visibility states are separate base members, each forwarded on its
    /// own.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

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

    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Builds a zero-terminated UTF-8 copy of the managed string, because the pointer overload
    /// takes raw bytes.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The byte count is taken first so the buffer can hold the text plus one terminator; a
        // null name throws here.
        int byteCount = Encoding.UTF8.GetByteCount(name);
        // Up to 511 bytes fit the 512-byte stack buffer with room for the zero, while longer names
        // get a heap array one byte larger. For example, a 4-byte name uses the stack buffer with
        // its zero at index 4, and a 600-byte name gets a 601-byte array with its zero at index
        // 600.
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        // The text is encoded into the start of the buffer; GetBytes adds no terminator of its
        // own.
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The zero goes right after the encoded text, at index byteCount, which is always inside
        // the buffer because of the sizing above.
        buffer[byteCount] = 0;
        // Pinning keeps a heap array from moving during the native call, and the pointer is used
        // only inside this statement.
        fixed (byte* ptr = buffer)
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Pins the caller's bytes and passes their address as is, adding no terminator. An empty span
    /// pins to a null pointer, which is what the pointer overload then receives.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* ptr = name)
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Takes the same sizing, encoding and terminator steps as the string form of LoadUldByName,
    /// then forwards the two size pointers untouched.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* ptr = buffer)
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* ptr = name)
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// Builds its buffer the same way as the other string overloads; only the forwarded call
    /// differs.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* ptr = buffer)
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// Like the other span overloads, it passes the caller's bytes without adding a zero.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* ptr = name)
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// The span points into this struct's own storage, so it stays valid only as long as the struct
    /// it came from.
    /// UnscopedRef allows a span into this struct's own field. Writes through it change the
    /// window's 32-byte name in place.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Decodes only up to the first zero byte, which the setter writes right after the name.
        // Stops at the first zero byte. Unsafe.AsPointer takes no pin, so the struct must stay
        // where the runtime cannot move it.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The name field holds 32 bytes, so at most 31 encoded bytes are allowed to leave room
            // for the terminator. A 31-byte name ends with its zero at index 31.
            // The cap is in UTF-8 bytes, leaving index 31 for the terminator. A 32-byte name, such
            // as 16 two-byte characters, throws.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            int written = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // written is at most 31 here, so this index stays inside the field.
            // A 31-byte name gets its zero at index 31. Bytes past the zero are left as they were.
            AtkUnitBase._name[written] = 0;
        }
    }

    /// <summary>
    /// These spans cover the base's fixed arrays in place, so their lengths come from those arrays
    /// and writes through them change the window's memory directly.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

    /// <summary>
    /// Because the base sits at offset zero, a pointer to this struct and a pointer to its base
    /// share the same address.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
