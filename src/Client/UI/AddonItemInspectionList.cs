using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;
// ReSharper disable InconsistentNaming

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// Addon object for ItemInspectionList.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x1248)]
[GenerateInterop(false)]
[Addon("ItemInspectionList")]
public unsafe partial struct AddonItemInspectionList
{
    /// <summary>
    /// The base addon.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Every member below forwards to the embedded base window. The struct's explicit layout and
    /// total size of 0x1248 must match the game's object so that the base window's fields line up
    /// in memory. Inlining keeps these wrappers from adding a call of their own.
    /// Every member below only forwards to AtkUnitBase, which sits at offset 0, so each call acts
    /// on the very fields of this window that the base struct describes.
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
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <summary>
    /// The span overload further down pins its bytes and ends up here; a3 and a4 keep the defaults
    /// 0 and 6 unless the caller passes other values.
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
    /// <para>On release versions, this returns true if sanity field >> 32 equals 0. On debug versions, this returns true if IsReady is true.</para>
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;
    /// <summary>
    /// <para>If enabled, the addon cannot be closed by hitting Escape.</para>
    /// <para>This does not disable manually calling Close, and showing the addon again will revert this state.</para>
    /// <para>
    /// For addons opened by the game like <c>_ImmediateCutsceneSkip</c>, this is set internally.
    /// </para>
    /// </summary>
    public bool DisableUserClose { get => AtkUnitBase.DisableUserClose; set => AtkUnitBase.DisableUserClose = value; }
    /// <summary>
    /// <para>If enabled, addon config will not be loaded again when showing the addon again.</para>
    /// </summary>
    public bool DisableAddonConfig { get => AtkUnitBase.DisableAddonConfig; set => AtkUnitBase.DisableAddonConfig = value; }
    public bool EnableTextNodePopulation { get => AtkUnitBase.EnableTextNodePopulation; set => AtkUnitBase.EnableTextNodePopulation = value; }
    /// <summary>
    /// <para>Enable/Disable addon visibility changes from Filters</para>
    /// </summary>
    public bool EnableFilter { get => AtkUnitBase.EnableFilter; set => AtkUnitBase.EnableFilter = value; }
    /// <summary>
    /// <para>Enables or disables user scaling. Defaults to false.</para>
    /// <para>Must be set before initial addon opening.</para>
    /// </summary>
    public bool DisableUserScaling { get => AtkUnitBase.DisableUserScaling; set => AtkUnitBase.DisableUserScaling = value; }
    /// <summary>
    /// <para>Higher depth layer values result in the addon being drawn above lower depth values.</para>
    /// </summary>
    public uint DepthLayer { get => AtkUnitBase.DepthLayer; set => AtkUnitBase.DepthLayer = value; }
    /// <summary>
    /// <para>If this is disabled, the addon will not be drawn.</para>
    /// The setter writes straight through to the base window; this property keeps no state of its
    /// own in this struct.
    /// </summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    /// <summary>
    /// <para>Wait for AppliedVisibilityState to update if immediate effect is needed.</para>
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState { get => AtkUnitBase.VisibilityState; set => AtkUnitBase.VisibilityState = value; }
    /// <summary>
    /// VisibilityState holds the requested state and this holds the one actually in effect, which
    /// catches up later.
    /// </summary>
    public AtkUnitBaseVisibilityState AppliedVisibilityState { get => AtkUnitBase.AppliedVisibilityState; set => AtkUnitBase.AppliedVisibilityState = value; }
    /// <summary>
    /// <para>Wait for LoadState to update if immediate effect is needed.</para>
    /// </summary>
    public AtkUnitBaseLoadState LoadState { get => AtkUnitBase.LoadState; set => AtkUnitBase.LoadState = value; }
    /// <summary>
    /// <para>Indicates whether following actions can be done on this addon.</para>
    /// <para>- SetFocusNode</para>
    /// </summary>
    public bool DisableFocusability { get => AtkUnitBase.DisableFocusability; set => AtkUnitBase.DisableFocusability = value; }
    /// <summary>
    /// <para>If enabled, the addon won't automatically focus node when shown.</para>
    /// <para>Announcements will also be disabled.</para>
    /// </summary>
    public bool DisableFocusOnShow { get => AtkUnitBase.DisableFocusOnShow; set => AtkUnitBase.DisableFocusOnShow = value; }
    public bool WasLoadUldByNameCalled { get => AtkUnitBase.WasLoadUldByNameCalled; set => AtkUnitBase.WasLoadUldByNameCalled = value; }
    /// <summary>
    /// <para>On release versions, this gets cleared when the addon becomes visible, on a <c>Close</c> happening. This field doesn't seem to be used at all on debug versions.</para>
    /// <para>You can manually set this every frame in a <c>PreUpdate</c> detour to disable hide transitions.</para>
    /// <para>On debug versions, it seems to have some association with a transparent background being drawn behind the addon when <c>Close</c> is called on a visible addon. Sometimes this transparent background stays after hiding the addon, making other addons no longer clickable. Setting your addon to be on a higher draw layer via <c>SetDepthLayer</c> can help to alleviate this.</para>
    /// </summary>
    public bool DisableHideTransition { get => AtkUnitBase.DisableHideTransition; set => AtkUnitBase.DisableHideTransition = value; }
    /// <summary>
    /// <para>No longer a simple bool on version >= 7.0.</para>
    /// </summary>
    public bool DisableShowHideSoundEffects { get => AtkUnitBase.DisableShowHideSoundEffects; set => AtkUnitBase.DisableShowHideSoundEffects = value; }
    /// <summary>
    /// <para>If enabled, right clicking the unit base's title bar will open the addon customization context menu.</para>
    /// <para>The context menu will overflow the bounds of the unit base's size.</para>
    /// <para>This may cause the word <em>'unlock'</em> to glitch, depending on the client's current language.</para>
    /// </summary>
    public bool EnableTitleBarContextMenu { get => AtkUnitBase.EnableTitleBarContextMenu; set => AtkUnitBase.EnableTitleBarContextMenu = value; }
    /// <summary>
    /// <para>If this is enabled, the addon won't be shown right away when being opened.</para>
    /// </summary>
    public bool DisableShowOnOpen { get => AtkUnitBase.DisableShowOnOpen; set => AtkUnitBase.DisableShowOnOpen = value; }

    /// <summary>
    /// The string overloads exist because the native call needs a zero-terminated UTF-8 pointer.
    /// Each one encodes the string, appends the zero and pins the buffer for the duration of the
    /// call.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);
        // Names up to 511 UTF-8 bytes go in a 512-byte stack buffer, and longer ones go in a heap
        // array of byteCount + 1, so there is always one byte left for the terminator. For
        // example, "Inventory" is 9 bytes, so it uses the stack buffer with the zero at index 9,
        // while a 600-byte name gets a 601-byte array.
        Span<byte> span = byteCount <= 511
            ? stackalloc byte[512]
            : new byte[byteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The terminator is written explicitly so the result does not depend on what the buffer
        // held before. The callee receives only a pointer and reads until the first zero byte.
        span[byteCount] = 0;
        // Pinning keeps a heap-allocated buffer from being moved while the native call holds the
        // pointer. Stack memory never moves, so pinning changes nothing in that case.
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// fixed pins the span only for the call, so the pointer is valid only inside this block. Only
    /// the address is passed on, not the length, and an empty span pins to a null pointer.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // No terminator is added here, so the bytes must be followed by a zero, either inside the
        // span or just past its end. An empty span pins to a null pointer.
        fixed (byte* ptr = &name.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);
        // This uses the same 512-byte stack or byteCount + 1 heap rule as the string overload of
        // LoadUldByName, so the terminator always fits.
        Span<byte> span = byteCount <= 511
            ? stackalloc byte[512]
            : new byte[byteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // The name is passed as-is, so the caller must supply zero-terminated bytes. An empty span
        // yields a null pointer.
        fixed (byte* ptr = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = global::System.Text.Encoding.UTF8.GetByteCount(name);
        // This uses the same buffer rule as the other string overloads: 511 bytes or fewer go on
        // the stack, and anything longer gets a heap array one byte larger than the name.
        Span<byte> span = byteCount <= 511
            ? stackalloc byte[512]
            : new byte[byteCount + 1];

        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* ptr = &span.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // No terminator is appended, so the span must already be followed by a zero byte.
        fixed (byte* ptr = &name.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own storage. It is only valid while this
    /// struct stays alive and unmoved, and writes through it change the base window's name
    /// directly.
    /// UnscopedRef lets the span point into this struct's own storage, so it stays valid only as
    /// long as this instance does; taken from a copy, it reads the copy's bytes.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    /// <summary>
    /// Setting this changes the name stored in the base window, since both accessors forward to it.
    /// </summary>
    public string NameString {
        // This decodes from the start of the 32-byte name field up to the first zero byte.
        get => AtkUnitBase.NameString;
        // At most 31 bytes are accepted so that byte 31 can always hold the terminator. The
        // limit counts UTF-8 bytes, not characters, so a 16-character name made of 2-byte
        // characters (32 bytes) is rejected.
        set => AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// These spans alias the base window's fixed arrays in place, so writing an element changes the
    /// live window rather than a copy.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
