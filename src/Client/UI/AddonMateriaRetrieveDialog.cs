/*
 * Exposes a fixed-layout view of one game UI window whose memory begins with an embedded
 * AtkUnitBase, and gives that window the base's methods and properties directly. Every wrapper
 * forwards to that embedded field, so calls and property writes act on the memory this struct
 * occupies, which matters only when the struct is reached through a pointer into that memory
 * rather than held as a copied value. The convenience overloads either turn a managed string into
 * a zero-terminated UTF-8 buffer or pin a caller's byte span, then hand the resulting pointer to
 * the pointer-taking forwarder. The span properties at the end alias arrays held inside the base.
 */
using System.Runtime.CompilerServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("MateriaRetrieveDialog")]
[InteropGenerator.Runtime.Attributes.GenerateInterop(false), StructLayout(LayoutKind.Explicit, Size = 0x238)]
public partial struct AddonMateriaRetrieveDialog
{
    /// <summary>
    /// The only declared field, placed at offset zero, so the window's address and its base's
    /// address coincide and a pointer to either can be reinterpreted as the other.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    #region AtkUnitBase
    /// <summary>
    /// Every member from here to the end of the region forwards one to one to the embedded base
    /// with the same arguments; because instance members of a struct receive this by reference,
    /// each call reaches the base inside this same memory, not a copy of it. This static one reads
    /// nothing from the instance at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void Destructor() => AtkUnitBase.Destructor();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public float GetScale() => AtkUnitBase.GetScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The defaults 0 and 6 for a3 and a4 are passed through unchanged, and the string and span
    /// overloads further down repeat the same defaults, so callers get identical behaviour
    /// whichever form they pick.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]        public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    /// <summary>
    /// Only a getter is forwarded here, unlike the flags that follow, which can also be written
    /// back into the base.
    /// </summary>
    public bool IsReady { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsReady; }
    public bool DisableUserClose { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserClose; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserClose = value;}
    public bool DisableAddonConfig { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableAddonConfig; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableAddonConfig = value;}
    public bool EnableTextNodePopulation { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTextNodePopulation; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTextNodePopulation = value;}
    public bool EnableFilter { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableFilter; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableFilter = value;}
    public bool DisableUserScaling { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserScaling; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserScaling = value;}

    public uint DepthLayer { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DepthLayer; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DepthLayer = value;}
    public bool IsVisible { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsVisible; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.IsVisible = value;}

    /// <summary>
    /// Returns whatever span the base produces; this wrapper adds no copy, bounds or inlining hint
    /// of its own.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.VisibilityState; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.VisibilityState = value;}
    public AtkUnitBaseVisibilityState AppliedVisibilityState { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.AppliedVisibilityState; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.AppliedVisibilityState = value;}
    public AtkUnitBaseLoadState LoadState { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.LoadState; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.LoadState = value;}
    public bool DisableFocusability { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusability; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusability = value;}
    public bool DisableFocusOnShow { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusOnShow; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusOnShow = value;}
    public bool WasLoadUldByNameCalled { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.WasLoadUldByNameCalled; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.WasLoadUldByNameCalled = value;}
    public bool DisableHideTransition { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableHideTransition; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableHideTransition = value;}
    public bool DisableShowHideSoundEffects { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowHideSoundEffects; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowHideSoundEffects = value;}
    public bool EnableTitleBarContextMenu { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTitleBarContextMenu; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTitleBarContextMenu = value;}
    public bool DisableShowOnOpen { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowOnOpen; [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowOnOpen = value;}
    #endregion

    #region Convenience overloads
    /// <summary>
    /// SkipLocalsInit leaves the stackalloc buffer unzeroed, which is why the terminator must be
    /// written explicitly after encoding rather than relied on from a cleared buffer.
    /// </summary>
    [SkipLocalsInit]
    public unsafe bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Exact UTF-8 length without a terminator, so "é" counts as 2 bytes; a null name makes
        // this call throw ArgumentNullException before any buffer is created.
        var byteCount = Encoding.UTF8.GetByteCount(name);

        // Up to 511 encoded bytes plus one terminator fit the 512-byte stack buffer; for example a
        // 3-byte name stays on the stack, while a 600-byte name gets a heap array of exactly 601
        // bytes.
        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        // Writes exactly byteCount bytes starting at index 0 and leaves the rest of the buffer
        // untouched.
        Encoding.UTF8.GetBytes(name, buffer);
        // For "abc" the bytes sit at indexes 0 to 2 and the zero at index 3; without this write,
        // anything reading up to a terminator would run on into whatever stale stack bytes follow.
        buffer[byteCount] = 0;

        // Pinning keeps a heap-allocated buffer from moving while native code holds the pointer;
        // the stack buffer would not move anyway, but fixed handles both cases, and the pointer is
        // invalid once the block ends.
        fixed (byte* pName = &buffer.GetPinnableReference())
        {
            // Hands the terminated buffer to the pointer form declared above, whose result is
            // returned unchanged.
            return LoadUldByName(pName, a3, a4);
        }
    }
    /// <summary>
    /// The span is passed through unchanged, so it must already end with a zero byte, because
    /// nothing is appended here. An empty span pins to a null pointer.
    /// Pinning lasts only for the duration of the call, so the pointer must not be stored by the
    /// callee. An empty span yields a null pointer, which is forwarded as is.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadUldByName(pName, a3, a4);
        }
    }

    /// <summary>
    /// Same encoding, threshold and terminator steps as the string form of LoadUldByName; the two
    /// size pointers are forwarded untouched, so whatever the base writes through them lands in the
    /// caller's own storage.
    /// </summary>
    [SkipLocalsInit]
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);

        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        buffer[byteCount] = 0;

        fixed (byte* pName = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }
    /// <summary>
    /// Bytes are passed as given, so they need their own trailing zero, and an empty span becomes a
    /// null name pointer.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }

    /// <summary>
    /// Same buffer handling once more; the pointer form returns nothing, so there is no result to
    /// pass back.
    /// </summary>
    [SkipLocalsInit]
    public unsafe void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);

        Span<byte> buffer = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        buffer[byteCount] = 0;

        fixed (byte* pName = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(pName, a2, a3);
        }
    }
    /// <summary>
    /// As with the other span overloads, the caller supplies the terminator and an empty span
    /// forwards a null pointer.
    /// </summary>
    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    /// <summary>
    /// This span aliases the name bytes inside the window itself. Writes land in the window
    /// directly, and the span is valid only while that memory is.
    /// UnscopedRef allows the span to alias this struct's own memory. It is valid only while the
    /// struct stays at the same address.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;
    /// <summary>
    /// Both directions go straight to the base, so any conversion between the managed string and
    /// the window's stored name happens there, not in this wrapper.
    /// </summary>
    public unsafe string NameString
    {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// Like Name, this aliases a fixed array inside the base, with one node pointer per element;
    /// assigning an element writes directly into the window's own list, and the span's length comes
    /// from that array.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Same aliasing rules as the moveable-node span: writes go into the window itself and the span
    /// is usable only while this struct stays at its address.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Elements are the guide structs themselves rather than pointers, so changing a field through
    /// this span edits the window's stored guide in place.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
    #endregion
}
