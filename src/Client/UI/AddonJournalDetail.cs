/*
 * Lays a journal-detail window over the generic window struct AtkUnitBase, which sits at offset
 * zero, so that a pointer to this window can use the whole base-window API without a cast. Every
 * method and property forwards to that embedded field or, for the global scale, to its type. The
 * string and byte-span overloads turn a managed name into a zero-terminated UTF-8 buffer, pin it,
 * and pass the pointer on to the pointer-taking overload of the same name. The span properties
 * return views over buffers inside the embedded base struct itself.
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
[Addon("JournalDetail")]
[StructLayout(LayoutKind.Explicit, Size = 888)]
[GenerateInterop(false)]
public unsafe partial struct AddonJournalDetail {
    /// <summary>
    /// Because this field is at offset zero, the address of this struct and the address of its base
    /// window are the same, so the forwarders below act on the same memory the base methods expect.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Each one-line member from here on calls the same-named member of the embedded field with its
    /// arguments unchanged, so its behaviour, defaults and return value are exactly those of
    /// AtkUnitBase.
    /// </summary>
    public void Destructor() => AtkUnitBase.Destructor();
    public float GetScale() => AtkUnitBase.GetScale();
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    /// <summary>
    /// The close flag defaults to false, so a plain callback leaves the window open unless the
    /// caller asks otherwise.
    /// </summary>
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    /// <summary>
    /// The caller supplies the storage for the result, and the pointer that comes back is the one
    /// AtkUnitBase returns.
    /// </summary>
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
        => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The defaults for a3 and a4 are repeated here so that callers of the string and span
    /// overloads get the same values.
    /// </summary>
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY)
        => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    /// <summary>
    /// A name of "Journal" is 7 UTF-8 bytes, so it fits the 512-byte stack buffer and gets its
    /// terminator at index 7. A 600-byte name instead gets a 601-byte heap array. A null string
    /// throws from GetByteCount before anything is written.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        // The cut-off is 511 rather than 512 because one byte must stay free for the terminating
        // zero written below.
        Span<byte> span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name, span);
        // The encoder does not add a terminator, and the tail of the stack buffer is not cleared,
        // so this zero is what ends the string for the native side.
        span[byteLength] = 0;

        // Pinning keeps the heap array from being moved by the garbage collector while the native
        // call reads it; the stack buffer does not move either way.
        fixed (byte* pName = &MemoryMarshal.GetReference(span)) {
            return LoadUldByName(pName, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is added here, so the bytes must already end in a zero. Pinning an empty span
    /// gives a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* pName = name) {
            return LoadUldByName(pName, a3, a4);
        }
    }

    /// <summary>
    /// This follows the same encode, terminate, pin and forward steps as the string overload of
    /// LoadUldByName. The output pointers are passed through untouched.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name, span);
        span[byteLength] = 0;

        fixed (byte* pName = &MemoryMarshal.GetReference(span)) {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }

    /// <summary>
    /// Like the other span overloads, this expects the caller's bytes to be zero-terminated
    /// already.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* pName = name) {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }

    /// <summary>
    /// The name is encoded exactly as for LoadAddonConfig, so a name saved here is laid out the
    /// same way as one loaded there.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var byteLength = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteLength <= 511 ? stackalloc byte[512] : new byte[byteLength + 1];
        Encoding.UTF8.GetBytes(name, span);
        span[byteLength] = 0;

        fixed (byte* pName = &MemoryMarshal.GetReference(span)) {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    /// <summary>
    /// The span is pinned only for the duration of the call and is passed on without a copy.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* pName = name) {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    /// <summary>
    /// This is static, so it needs no window instance; it reads the shared UI scale through the
    /// AtkUnitBase type.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetGlobalUIScale();
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    /// <summary>
    /// This property is read-only, unlike the flag properties below, each of which both reads and
    /// writes the base field.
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
    /// The span covers the base window's value array, so writing to an element changes that array
    /// in place.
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
    /// These spans alias the window's own memory. Writes change the live window, and the span
    /// cannot outlive the struct reference it came from.
    /// The span points into this instance's own memory and is valid only while that instance is.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// This property converts between .NET strings and the fixed 32-byte name buffer exposed by
    /// Name.
    /// </summary>
    public string NameString
    {
        get
        {
            // The read stops at the first zero byte, so it depends on a terminator being present
            // inside the buffer, which the setter keeps in place.
            fixed (byte* ptr = Name)
                return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(ptr));
        }
        set
        {
            // The limit is 0x1F bytes rather than 0x20, so one byte of the 32-byte name field
            // always stays free for the terminating zero. The check counts UTF-8 bytes, so sixteen
            // two-byte characters (32 bytes) are rejected.
            // At most 31 bytes are accepted, which leaves room for the terminator in the 32-byte
            // buffer.
            if (Encoding.UTF8.GetByteCount(value) > 0x1F)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 0x20);
            // At this point value is at most 31 bytes, so encoding into the 32-byte span cannot
            // run out of room.
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // This terminates the new name right after its last byte. For a 5-byte name the zero
            // goes at index 5, and any older bytes after it are no longer read.
            Name[written] = 0;
            // The last byte is forced to zero whatever the length, so the buffer stays terminated
            // even if its middle bytes hold earlier content.
            Name[0x1F] = 0;
        }
    }

    /// <summary>
    /// Elements are pointers to nodes, and the window does not own them through this span. Writing
    /// one changes which extra node the base window treats as a move handle.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Each element is a full OperationGuide struct stored inline, so changes made through the span
    /// affect the window's own guide entries. SetOperationGuide and ClearOperationGuide work on
    /// these same entries.
    /// </summary>
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
