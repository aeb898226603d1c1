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

[StructLayout(LayoutKind.Explicit, Size = 0xA30)]
[Addon("LovmPaletteEdit")]
[GenerateInterop(false)]
public unsafe partial struct AddonLovmPaletteEdit {
    /// <summary>
    /// Every member of this struct forwards to its AtkUnitBase field, so reads and setters act on
    /// that field's memory. Nothing here keeps a second copy of any flag or value.
    /// </summary>
    public bool IsReady {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsReady;
    }
    public bool DisableUserClose {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserClose;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserClose = value;
    }
    public bool DisableAddonConfig {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableAddonConfig;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableAddonConfig = value;
    }
    public bool EnableTextNodePopulation {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTextNodePopulation;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }
    public bool EnableFilter {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableFilter;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableFilter = value;
    }
    public bool DisableUserScaling {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserScaling;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserScaling = value;
    }
    public uint DepthLayer {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DepthLayer;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DepthLayer = value;
    }
    public bool IsVisible {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsVisible;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.IsVisible = value;
    }
    /// <summary>
    /// The getter returns a span, but the elements behind it are writable, so changing an entry
    /// changes the addon's values in place.
    /// </summary>
    [UnscopedRef] public Span<AtkValue> AtkValuesSpan {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AtkValuesSpan;
    }
    public AtkUnitBaseVisibilityState VisibilityState {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.VisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.VisibilityState = value;
    }
    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AppliedVisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.AppliedVisibilityState = value;
    }
    public AtkUnitBaseLoadState LoadState {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.LoadState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.LoadState = value;
    }
    public bool DisableFocusability {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusability;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusability = value;
    }
    public bool DisableFocusOnShow {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusOnShow;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusOnShow = value;
    }
    public bool WasLoadUldByNameCalled {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.WasLoadUldByNameCalled;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }
    public bool DisableHideTransition {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableHideTransition;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableHideTransition = value;
    }
    public bool DisableShowHideSoundEffects {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowHideSoundEffects;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }
    public bool EnableTitleBarContextMenu {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTitleBarContextMenu;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }
    public bool DisableShowOnOpen {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowOnOpen;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowOnOpen = value;
    }
    /// <summary>
    /// This is static and needs no instance, so it can be called before any addon exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void Destructor() => AtkUnitBase.Destructor();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScale() => AtkUnitBase.GetScale();
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    /// <summary>
    /// close defaults to false, so a plain call fires the callback without asking for a close.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The defaults a3 = 0 and a4 = 6 are repeated in the string and span overloads. All three
    /// forms pass the same values when the arguments are omitted, so a change here must be made in
    /// all three.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    [MethodImpl(MethodImplOptions.AggressiveInlining)] public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Encodes the name as UTF-8, adds a trailing zero and hands the pinned pointer to the
    /// CStringPointer overload. A null string throws from GetByteCount before anything is loaded.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // The limit counts encoded bytes, not characters. A 300-character name made of two-byte
        // letters encodes to 600 bytes and takes the heap path.
        const int MaxStackSize = 512;

        var count = Encoding.UTF8.GetByteCount(name);

        // The stack branch is always 512 long and the heap branch is count + 1, so index count
        // always exists for the terminator. A 511-byte name stays on the stack with its zero at
        // index 511. A 512-byte name moves to a 513-byte array with its zero at index 512.
        Span<byte> buffer = count < MaxStackSize
            ? stackalloc byte[MaxStackSize]
            : new byte[count + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        // Only the first count bytes are written by GetBytes. The name therefore ends at this
        // zero, and any bytes after it are not part of it.
        buffer[count] = 0;

        // Pinning keeps a heap array from moving while the pointer is in use. For the stack branch
        // it only yields the address.
        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            return LoadUldByName(pBuffer, a3, a4);
        }
    }
    /// <summary>
    /// The bytes are passed as they are, and no terminator is added. The span must already end in a
    /// zero byte. An empty span pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadUldByName(pName, a3, a4);
        }
    }
    /// <summary>
    /// Uses the same UTF-8 encoding, 512-byte stack limit and zero at index count as the string
    /// LoadUldByName. outWidth and outHeight are passed on unchanged.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        const int MaxStackSize = 512;

        var count = Encoding.UTF8.GetByteCount(name);

        Span<byte> buffer = count < MaxStackSize
            ? stackalloc byte[MaxStackSize]
            : new byte[count + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        buffer[count] = 0;

        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pBuffer, isInitialLoad);
        }
    }
    /// <summary>
    /// As with the span LoadUldByName, the caller must supply the terminating zero, and an empty
    /// span becomes a null pointer.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }
    /// <summary>
    /// Uses the same encode, terminate and pin steps as the other string overloads. A null name
    /// throws before the save is reached.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        const int MaxStackSize = 512;

        var count = Encoding.UTF8.GetByteCount(name);

        Span<byte> buffer = count < MaxStackSize
            ? stackalloc byte[MaxStackSize]
            : new byte[count + 1];

        Encoding.UTF8.GetBytes(name, buffer);
        buffer[count] = 0;

        fixed (byte* pBuffer = &buffer.GetPinnableReference())
        {
            SaveAddonConfig(pBuffer, a2, a3);
        }
    }
    /// <summary>
    /// The span must carry its own trailing zero, because none is appended here.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* pName = &name.GetPinnableReference())
        {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets this span point into the struct's own memory. It must not be kept beyond
    /// the lifetime of the addon it was read from.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AtkUnitBase.Name;

    public string NameString
    {
        get => AtkUnitBase.NameString;
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// These spans expose arrays held inside the base in place. Writing an element changes the
    /// addon's node lists directly, and the length is set by the base, not by the caller.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase.AdditionalMoveableNodes;
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase.AdditionalFocusableNodes;
    [UnscopedRef] public Span<OperationGuide> OperationGuides => AtkUnitBase.OperationGuides;
}
