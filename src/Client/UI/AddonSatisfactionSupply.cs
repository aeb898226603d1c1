using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("SatisfactionSupply")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x688)]
public unsafe partial struct AddonSatisfactionSupply {
    /// <summary>
    /// The base window sits at offset 0, so a pointer to this struct is also a valid pointer to its
    /// AtkUnitBase. Every forwarding member relies on this.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Three entries, as the agent's delivery info (AgentSatisfactionSupply._deliveryInfo).
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray3<AddonDeliveryItemInfo> _deliveryInfo;

    /// <summary>
    /// The span points into this struct's own memory. It stays valid only as long as the struct's
    /// storage does.
    /// </summary>
    [UnscopedRef]
    public Span<AddonDeliveryItemInfo> DeliveryInfo => _deliveryInfo;

    /// <summary>
    /// This is static and needs no window instance. It returns whatever AtkUnitBase reports.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    /// <summary>
    /// Every method here passes its arguments unchanged to the embedded AtkUnitBase. Results, null
    /// handling and side effects are therefore the base's, and nothing is checked at this level.
    /// </summary>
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
    /// This is a single-integer shortcut for FireCallback. The returned bool is the base's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// `valueCount` must not exceed the number of AtkValue entries at `values`. `close` defaults to
    /// false, so the window stays open unless the caller asks otherwise.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// The result comes back both through `returnValue` and as the returned pointer. The caller
    /// owns the storage `returnValue` points to.
    /// </summary>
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
    /// The defaults `a3 = 0` and `a4 = 6` are repeated in the text and byte overloads. Change all
    /// three together, or the overloads will behave differently.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    /// <summary>
    /// The deltas are passed by pointer, so the base may read or write them. Both pointers must
    /// refer to live storage.
    /// </summary>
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

    /// <summary>
    /// The width and height are written through the out pointers. Both pointers must point to
    /// writable shorts.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// This is read-only here: readiness is reported by the base and cannot be set through this
    /// struct.
    /// </summary>
    public bool IsReady
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsReady;
    }

    /// <summary>
    /// Each setter below writes straight into the base's flags. There is no validation, and no
    /// other state is adjusted.
    /// </summary>
    public bool DisableUserClose
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserClose;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableAddonConfig;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTextNodePopulation;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableFilter;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableUserScaling;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableUserScaling = value;
    }

    /// <summary>
    /// The value is stored exactly as given. No range is enforced here.
    /// </summary>
    public uint DepthLayer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DepthLayer;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.IsVisible;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// The span refers to the base's own value storage, not a copy. Writes through it change the
    /// window's values.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AtkValuesSpan;
    }

    /// <summary>
    /// This and AppliedVisibilityState are separate fields. Setting one does not update the other.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.VisibilityState;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.AppliedVisibilityState;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <summary>
    /// Setting this overwrites the base's load state directly. No load or unload step runs.
    /// </summary>
    public AtkUnitBaseLoadState LoadState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.LoadState;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusability;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableFocusOnShow;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    /// <summary>
    /// This only changes the flag. It does not call or undo LoadUldByName.
    /// </summary>
    public bool WasLoadUldByNameCalled
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.WasLoadUldByNameCalled;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableHideTransition;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowHideSoundEffects;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.EnableTitleBarContextMenu;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => AtkUnitBase.DisableShowOnOpen;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Names up to 511 UTF-8 bytes go into a 512-byte stack buffer, which leaves room for the
    /// terminator. Longer names get a heap array of length + 1. For example, a 20-byte name uses
    /// the stack and byte 20 is set to 0, while a 600-byte name allocates 601 bytes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = length > 511 ? new byte[length + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        // The callee gets only a pointer and no length, so the terminating zero marks where the
        // name ends.
        buffer[length] = 0;
        // The buffer is pinned only for the duration of the call. The callee must not keep the
        // pointer.
        fixed (byte* pStr = buffer) return LoadUldByName((CStringPointer)pStr, a3, a4);
    }

    /// <summary>
    /// No terminator is appended. The bytes passed in must already end with a zero byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* pStr = name) return LoadUldByName((CStringPointer)pStr, a3, a4);
    }

    /// <summary>
    /// This uses the same encoding and buffer rule as LoadUldByName(string): at most 511 bytes on
    /// the stack, otherwise a heap array of length + 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = length > 511 ? new byte[length + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[length] = 0;
        fixed (byte* pStr = buffer) return LoadAddonConfig(outWidth, outHeight, (CStringPointer)pStr, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* pStr = name) return LoadAddonConfig(outWidth, outHeight, (CStringPointer)pStr, isInitialLoad);
    }

    /// <summary>
    /// This uses the same encoding and buffer rule as LoadUldByName(string): at most 511 bytes on
    /// the stack, otherwise a heap array of length + 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var length = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> buffer = length > 511 ? new byte[length + 1] : stackalloc byte[512];
        global::System.Text.Encoding.UTF8.GetBytes(name.AsSpan(), buffer);
        buffer[length] = 0;
        fixed (byte* pStr = buffer) SaveAddonConfig((CStringPointer)pStr, a2, a3);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* pStr = name) SaveAddonConfig((CStringPointer)pStr, a2, a3);
    }

    /// <summary>
    /// The span covers the whole 32-byte name field, including any bytes after the terminator.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Decoding stops at the first zero byte, so any bytes after it are ignored.
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => global::System.Text.Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set
        {
            // At most 31 bytes are accepted, which keeps byte 31 free for the terminator. A
            // 31-byte name fits, while a 32-byte name throws before anything is written.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) > (32 - 1))
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            var length = global::System.Text.Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // The byte after the new name is set to zero, so reads stop at its end.
            AtkUnitBase._name[length] = 0;
        }
    }

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

    /// <summary>
    /// One delivery item shown by the window; its fields are not read here.
    /// </summary>
    public struct AddonDeliveryItemInfo;
}
