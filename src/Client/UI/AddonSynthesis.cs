/*
 * Gives a synthesis window's native memory a typed C# view whose only named field is the
 * AtkUnitBase at its start, and forwards its members to that embedded base. Each forwarder calls
 * the base in place, so it works through a pointer to a live window and copies no state. The
 * string-taking overloads of LoadUldByName, LoadAddonConfig and SaveAddonConfig encode the text as
 * UTF-8 and add a closing zero. They then pin the buffer and pass its address to the
 * pointer-taking member. The span overloads pin bytes the caller already prepared, and the node
 * and guide spans, Name and NameString read and write the base's own buffers directly.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x8C0)]
[GenerateInterop(false)]
public unsafe partial struct AddonSynthesis {
    /// <summary>
    /// At offset zero, the window's first bytes are the base, and the struct spans 0x8C0 bytes with
    /// only this leading part mapped by name. Every forwarder acts on this embedded value, so calls
    /// made on a copy of the struct would change the copy, not the window.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static, so it reads the global scale without touching any window's fields and needs no
    /// instance.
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

    /// <summary>
    /// The typed lookups below take the same node id and differ only in the pointer type they
    /// return from the base.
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
    /// Sends one integer through the base's callback path, while FireCallback below takes a count
    /// and an array instead, with close defaulting to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// valueCount is passed on unchecked, so it must not exceed the number of AtkValue entries
    /// readable at values.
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

    /// <summary>
    /// Takes the same two byte keys as SubscribeAtkArrayData, and clean defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// Every overload declares a3 = 0 and a4 = 6 and passes them on as given, so the string and
    /// span versions reach the base with the same defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// A null name throws inside GetByteCount before any buffer is made. "Synth" is 5 bytes, so it
    /// goes into the 512-byte stack buffer with a zero at index 5.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        // Up to 511 bytes plus the zero fit in 512 stack bytes, so a 511-byte name ends with its
        // zero at index 511, the last slot. A 600-byte name instead gets a heap array of 601
        // bytes, keeping large names off the stack.
        Span<byte> nameBytes = nameByteCount <= 511 ? stackalloc byte[512] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), nameBytes);
        // GetBytes writes exactly nameByteCount bytes, so this index is the first free slot in
        // either buffer.
        nameBytes[nameByteCount] = 0x00; // null-terminate
        // Pinning keeps a heap array from moving while the pointer is in use, and for the stack
        // buffer it only yields the address.
        fixed (byte* namePtr = nameBytes) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is added here, so the caller's bytes must already end with a zero. An empty
    /// span pins to a null pointer, which is passed on as is.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* namePtr = name) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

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

    /// <summary>
    /// Uses the same stack-or-heap UTF-8 encoding as LoadUldByName(string). outWidth and outHeight
    /// go to the base untouched, so the caller owns those two shorts.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameBytes = nameByteCount <= 511 ? stackalloc byte[512] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), nameBytes);
        nameBytes[nameByteCount] = 0x00; // null-terminate
        fixed (byte* namePtr = nameBytes) {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Like the other span overloads, it adds no closing zero, and an empty span becomes a null
    /// name pointer.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* namePtr = name) {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Encodes the name the same way as the other string overloads and returns nothing, so any
    /// result of the save is not reported back.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameBytes = nameByteCount <= 511 ? stackalloc byte[512] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), nameBytes);
        nameBytes[nameByteCount] = 0x00; // null-terminate
        fixed (byte* namePtr = nameBytes) {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// The caller must supply zero-terminated bytes, since only the pinned address is forwarded.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* namePtr = name) {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// The span covers the window's own name bytes, so it stays valid only while this struct is
    /// used in place.
    /// UnscopedRef lets the span point into this struct's own memory. Writes through it change the
    /// window name in place, with no length check and no terminator added.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString {
        // Reads up to the first zero byte in the name buffer, so any bytes after the terminator
        // are ignored.
        // Reads bytes up to the first zero, so only the part before the terminator becomes the
        // string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The name buffer holds 32 bytes and one of them must stay free for the closing zero,
            // so at most 31 UTF-8 bytes fit. The limit counts bytes, not characters: 31 ASCII
            // letters pass, but 16 two-byte letters (32 bytes) are rejected. A null value throws
            // inside GetByteCount before anything is written.
            // The buffer is 32 bytes, and one is kept for the terminator, so at most 31 UTF-8
            // bytes are accepted. A 32-byte name throws before anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // GetBytes returns the count it wrote, and the zero goes right after it. Writing
            // "Synth" fills indexes 0 to 4 and sets index 5 to zero, leaving older bytes after it
            // in place, which the getter never reads.
            int length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Like Name, this span points into the base's own array of node pointers, so writes change the
    /// window directly and the span lives only as long as the struct.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// The span covers the guide entries stored in the window itself, so it is valid only while
    /// this struct is used in place.
    /// Like Name, this span refers to memory inside the struct and is valid only as long as the
    /// struct is.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

    /// <summary>
    /// Read-only here, so readiness can be checked through this view but not set.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;
    /// <summary>
    /// Each of these paired properties reads and writes the matching flag on the embedded base, so
    /// a set changes the live window at once.
    /// </summary>
    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }
    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }
    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }
    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }
    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }
    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    /// <summary>
    /// Has no setter, so the values are changed through the span's elements or through
    /// SetAtkValues.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    /// <summary>
    /// VisibilityState and AppliedVisibilityState are separate fields on the base, and setting one
    /// here leaves the other unchanged.
    /// </summary>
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
    /// Joins the other node-id lookups but returns the component node itself rather than the
    /// component inside it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
}
