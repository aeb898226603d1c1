/*
 * Wraps a 0x248-byte native UI window whose first bytes are an AtkUnitBase, so a pointer to this
 * struct also addresses its base. Each method and property passes its work to that embedded value.
 * The string and byte-span overloads of LoadUldByName, LoadAddonConfig and SaveAddonConfig first
 * turn their name into a pinned byte pointer and then call the pointer overload. NameString and
 * the span properties read and write the base's name and node buffers in place.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Inherits from AtkUnitBase
/// </summary>
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x248)]
public unsafe partial struct AddonShopCardDialog
{
    /// <summary>
    /// Being at offset zero, this field shares the struct's own address, so the wrapper and its
    /// base are the same memory. Every member below reads, writes or calls through it, so changing
    /// a value here changes it for any code holding the base pointer.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static, so it uses no instance data. The call resolves to the static member on the
    /// AtkUnitBase type rather than on the field.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Forwards teardown to the base. The wrapper adds no cleanup of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();

    /// <summary>
    /// Read-only here, since only a getter is forwarded. Readiness can be checked but not set
    /// through this wrapper.
    /// </summary>
    public bool IsReady
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsReady;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);

    /// <summary>
    /// The flag is handed to the base unchanged. Any scaling decision happens there.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);

    /// <summary>
    /// Each node lookup by id returns whatever pointer the base returns, with no check or cast
    /// added by the wrapper.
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
    /// Single-integer shorthand for raising a callback. The bool result is the base's result
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// valueCount should match the number of AtkValue entries at values, because only the pointer
    /// and the count are passed on. close defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// The pointer returned is the one the base hands back for returnValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    /// <summary>
    /// Subscribe and unsubscribe take the same arrayType and arrayIndex pair. Unsubscribing with
    /// clean omitted passes false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    
    /// <summary>
    /// Defaults a3 = 0 and a4 = 6 are repeated on the string and span overloads, so all three entry
    /// points send identical values when those arguments are omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    
    /// <summary>
    /// Open and close transitions take the same four values: duration, x and y offsets, and scale.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    /// <summary>
    /// Like FireCallback, only a count and a pointer are passed, so the count must not exceed the
    /// values available.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    
    /// <summary>
    /// The deltas are passed by pointer, so the base may read or update them in the caller's
    /// storage.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    /// <summary>
    /// Every argument goes straight through. The wrapper neither checks index nor adjusts the
    /// offsets.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    /// <summary>
    /// The width and height pointers receive their values from the base call. The string and span
    /// overloads below pass them on untouched.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    
    /// <summary>
    /// This property and those after it forward both accessors to the same base member. A value set
    /// through the wrapper is read back through the base, and the reverse also holds.
    /// </summary>
    public bool DisableUserClose
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserClose;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableAddonConfig;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTextNodePopulation;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableFilter;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserScaling;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DepthLayer;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DepthLayer = value;
    }
    
    public bool IsVisible
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsVisible;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own memory. It stays valid only as long
    /// as the instance it came from.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef] public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.VisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.AppliedVisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.LoadState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusability;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusOnShow;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.WasLoadUldByNameCalled;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableHideTransition;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowHideSoundEffects;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTitleBarContextMenu;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowOnOpen;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Encodes the name as UTF-8 with a trailing zero, pins it and calls the pointer overload. A
    /// null name throws from GetByteCount before any buffer is chosen.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Declared before the branch so that the stack storage or the heap storage both reach the
        // shared encode-and-pin steps.
        Span<byte> buffer;
        // The byte count is computed first because it decides the storage and also marks where the
        // terminator goes.
        int byteCount = Encoding.UTF8.GetByteCount(name);
        // The 511 limit leaves one byte of the 512-byte stack buffer for the terminator. Longer
        // names get a heap array of exactly byteCount + 1 bytes, so a 600-byte name uses 601.
        if (byteCount <= 511)
        {
            // The stack memory lasts until the method returns, so it outlives this inner block and
            // covers the call below.
            Span<byte> stackBuffer = stackalloc byte[512];
            buffer = stackBuffer;
        }
        else
        {
            // A heap array is used only for names too long for the stack buffer.
            buffer = new byte[byteCount + 1];
        }

        // Writes from index 0. In the 512-byte stack buffer, bytes past the terminator are left as
        // they were and are never read.
        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // Index byteCount is the first byte after the encoded text, so a 5-byte name ends with a zero at
        // index 5. The terminator is written here rather than relying on the buffer's prior
        // contents.
        buffer[byteCount] = 0;
        // Pinning matters for the heap array, which the collector could otherwise move. For stack
        // memory it only yields the address.
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            // a3 and a4 are passed through unchanged, so defaults given here reach the pointer
            // overload as 0 and 6.
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// <inheritdoc cref="LoadUldByName(CStringPointer, byte, uint)"/>
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is appended on this path, so the bytes must already end with a zero. An
        // empty span pins to a null pointer, which is passed on unchanged.
        // Pins the span so its address cannot move while the pointer overload runs. An empty span
        // yields a null pointer. No terminator is appended here; the bytes go through exactly as
        // given.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Same steps as the string LoadUldByName: UTF-8 encode, zero-terminate, pin and forward. The
    /// two size pointers pass through untouched.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        Span<byte> buffer;
        int byteCount = Encoding.UTF8.GetByteCount(name);
        // Same 511-byte threshold. A 511-byte name fills the stack buffer exactly, with its zero
        // at index 511.
        if (byteCount <= 511)
        {
            Span<byte> stackBuffer = stackalloc byte[512];
            buffer = stackBuffer;
        }
        else
        {
            buffer = new byte[byteCount + 1];
        }

        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // A 3-byte name gets its terminator at index 3. The pointer overload receives a
        // zero-terminated string either way.
        buffer[byteCount] = 0;
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// No terminator is added, so the caller's bytes must already end with a zero. An empty span
    /// pins to a null pointer.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Same encode, terminate and pin steps as the two string overloads above. There is no result
    /// to return.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        Span<byte> buffer;
        int byteCount = Encoding.UTF8.GetByteCount(name);
        if (byteCount <= 511)
        {
            Span<byte> stackBuffer = stackalloc byte[512];
            buffer = stackBuffer;
        }
        else
        {
            buffer = new byte[byteCount + 1];
        }

        Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[byteCount] = 0;
        fixed (byte* namePtr = &buffer.GetPinnableReference())
        {
            // The call is made while the buffer is still pinned, so the pointer stays valid for
            // its whole duration.
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Passes the caller's bytes as they are, with no terminator appended. An empty span becomes a
    /// null pointer.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Exposes the raw name buffer itself. Writes through this span change the window's name in
    /// place with no length check and no terminator handling. UnscopedRef ties the span's lifetime
    /// to this struct instance.
    /// UnscopedRef lets this property hand out a span into the struct itself. The span aliases the
    /// name buffer, so writes through it change the window name in place.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef] public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Reads and writes the name as text over the same bytes the Name span exposes.
    /// </summary>
    public string NameString
    {
        // Takes the address of the first name byte, scans forward to the first zero and decodes
        // those bytes as UTF-8.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit is 31 UTF-8 bytes, not characters, so the text plus its terminator fit in
            // 32 bytes. Sixteen two-byte characters (32 bytes) are rejected.
            // The limit counts UTF-8 bytes, not characters, and keeps index 31 free for the
            // terminator. "Shop" needs 4 bytes and fits, while 16 two-byte characters need 32
            // bytes and are rejected before anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // GetBytes returns the number of bytes written. For "Shop" it returns 4, so the
            // terminator lands at index 4 and any longer old name is cut off there.
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The byte after the new name is set to zero so the getter's null-terminated scan
            // stops at the end of the new name.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Each element is a stored node pointer in the base. Assigning an element replaces that
    /// pointer in place.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Same aliasing as the moveable-node span: the span length is the base buffer's length, and
    /// writes change the base directly.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Span over the base's operation guide entries. These are the same entries that
    /// SetOperationGuide, SetOperationGuideEx and ClearOperationGuide act on through the base.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
