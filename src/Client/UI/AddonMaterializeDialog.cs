/*
 * Lays a managed struct over a native dialog addon of 0x260 bytes whose memory begins with an
 * embedded AtkUnitBase. Every method and property declared here forwards to that embedded base, so
 * code holding a dialog pointer can use the base's API without casting. The string overloads
 * encode a managed string as zero-terminated UTF-8 in a stack or heap buffer, pin it, and pass it
 * to the pointer overloads. The span overloads only pin, and NameString reads and writes the
 * base's fixed name buffer in place.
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

[StructLayout(LayoutKind.Explicit, Size = 0x260)]
[GenerateInterop(false)]
public unsafe partial struct AddonMaterializeDialog
{
    /// <summary>
    /// Because this field sits at offset zero, a pointer to the dialog is also a valid pointer to
    /// its AtkUnitBase, and each forwarder below works on that same memory rather than on a copy.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// In this static member the name AtkUnitBase resolves to the type, not the field, so no
    /// instance is involved. Inlining lets each of these one-line forwarders reduce to the base
    /// call itself.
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
    /// The close argument defaults to false, so callers who only want to send values leave the
    /// addon's open state to the base call.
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
    /// The byte pointers produced by the string and span overloads below reach this overload
    /// through CStringPointer's conversion from a byte pointer.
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
    /// This property is read-only, while the flags that follow can also be set, and each set writes
    /// straight into the embedded base.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// These setters change the native addon only when the struct is used in place through a
    /// pointer or ref. On a copied struct value, they change only the copy.
    /// </summary>
    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }

    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }

    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }

    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }

    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }

    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }

    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }

    /// <summary>
    /// The span comes from the base, so its length and lifetime are whatever
    /// AtkUnitBase.AtkValuesSpan gives.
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
    /// Encoding.UTF8.GetByteCount throws on a null string, so a null name fails here before any
    /// buffer is made.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The byte count is found first because it decides both which buffer is used and where the
        // terminator goes.
        var utf8Length = Encoding.UTF8.GetByteCount(name);
        // Marking the span scoped lets it hold stack memory, and the compiler keeps it from
        // escaping the method.
        scoped Span<byte> utf8Bytes;
        // Names of up to 511 bytes fit in the 512-byte stack buffer with their terminator. For
        // example, a 3-byte name uses the stack with the zero at index 3, while a 600-byte name
        // gets a 601-byte heap array with the zero at index 600.
        if (utf8Length <= 511)
        {
            utf8Bytes = stackalloc byte[512];
        }
        else
        {
            utf8Bytes = new byte[utf8Length + 1];
        }

        // Exactly utf8Length bytes are written, starting at index 0.
        Encoding.UTF8.GetBytes(name.AsSpan(), utf8Bytes);
        // The zero is written explicitly because GetBytes adds none, and the native side reads the
        // name up to this byte.
        utf8Bytes[utf8Length] = 0;

        // Pinning holds a heap array in place only for the call, so the callee must not keep
        // namePtr after it returns.
        fixed (byte* namePtr = utf8Bytes)
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is added here. The caller's bytes must already end in a zero. An empty span
    /// pins to a null pointer.
    /// The span stays pinned only while the call runs, so the callee must not keep the pointer
    /// afterwards. An empty span pins to a null pointer, which is passed on unchanged.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = name)
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    /// <summary>
    /// Same encode-and-pin pattern as the string LoadUldByName. The two out pointers pass through
    /// untouched for the base call to fill.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // The count sets the buffer choice and the terminator index, as in the other string
        // overloads.
        var utf8Length = Encoding.UTF8.GetByteCount(name);
        scoped Span<byte> utf8Bytes;
        if (utf8Length <= 511)
        {
            utf8Bytes = stackalloc byte[512];
        }
        else
        {
            utf8Bytes = new byte[utf8Length + 1];
        }

        Encoding.UTF8.GetBytes(name.AsSpan(), utf8Bytes);
        // Without this zero, the pointer overload would read past the encoded name into whatever
        // the buffer held.
        utf8Bytes[utf8Length] = 0;

        fixed (byte* namePtr = utf8Bytes)
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// No terminator is added, so the caller's bytes must already end in zero. An empty span pins
    /// to a null pointer, which is passed on unchanged.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = name)
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    /// <summary>
    /// Same encode-and-pin pattern again. The method returns nothing, so any failure in the base
    /// call is not reported to the caller.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var utf8Length = Encoding.UTF8.GetByteCount(name);
        scoped Span<byte> utf8Bytes;
        if (utf8Length <= 511)
        {
            utf8Bytes = stackalloc byte[512];
        }
        else
        {
            utf8Bytes = new byte[utf8Length + 1];
        }

        Encoding.UTF8.GetBytes(name.AsSpan(), utf8Bytes);
        // Terminating here matters because the 512-byte stack buffer is larger than most names,
        // and the callee stops only at a zero.
        utf8Bytes[utf8Length] = 0;

        fixed (byte* namePtr = utf8Bytes)
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// Like the other span overloads, this relies on the caller's own terminator and keeps the pin
    /// only while the base call runs.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = name)
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// [UnscopedRef] lets these spans point straight into this struct's memory. They stay valid
    /// only while that memory does.
    /// UnscopedRef lets the returned span refer into this struct's own memory. It stays valid only
    /// while the struct remains at the same address.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// These spans cover fixed arrays inside the base, so writing through them changes the native
    /// addon's own node and guide tables.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

    /// <summary>
    /// This property converts between the base's raw name bytes and a managed string. Each get
    /// creates a new string, and each set encodes straight into the buffer.
    /// </summary>
    public unsafe string NameString
    {
        get
        {
            fixed (byte* namePtr = Name)
            {
                // The read stops at the first zero byte, so it depends on a zero lying inside the
                // buffer. The setter below keeps index 31 zero.
                return Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated(namePtr));
            }
        }

        set
        {
            var utf8Length = Encoding.UTF8.GetByteCount(value);
            // At most 31 bytes are allowed, so index 31 of the 32-byte buffer stays free for the
            // terminator. A 32-byte name throws before anything is written.
            if (utf8Length > 31) ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);

            // Only utf8Length bytes are overwritten. Older bytes past the new end stay in the
            // buffer, but the getter ignores them once it reaches the terminator.
            Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // A shorter name gets its zero right after its text. For example, "Abc" fills indexes
            // 0 to 2 and puts a zero at 3. A 31-byte name fills 0 to 30 and relies on the next
            // line.
            if (utf8Length < 31) AtkUnitBase._name[utf8Length] = 0;
            // Index 31 is zeroed on every set, so the buffer ends in a terminator even for a name
            // of exactly 31 bytes.
            AtkUnitBase._name[31] = 0;
        }
    }
}
