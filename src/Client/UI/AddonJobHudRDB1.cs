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

// Client::UI::AddonJobHudRDB1
[StructLayout(LayoutKind.Explicit, Size = 792)]
[Addon("JobHudRDB1")]
[GenerateInterop]
public unsafe partial struct AddonJobHudRDB1
{
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// Every member below forwards to the AtkUnitBase embedded in AddonJobHud, so this struct's
    /// 792-byte layout has to keep that base where the base expects it. This one is static and
    /// needs no instance.
    /// As in the other gauge window, every member forwards to the AtkUnitBase inside the embedded
    /// AddonJobHud, so the base window's rules and defaults apply unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
        // This destroys the base window in place, so the instance must not be used afterwards.
        AddonJobHud.AtkUnitBase.Destructor();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
    {
        return AddonJobHud.AtkUnitBase.GetScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
    {
        AddonJobHud.AtkUnitBase.SetSize(width, height);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
    {
        return AddonJobHud.AtkUnitBase.GetScaledWidth(getScaledWidth);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
    {
        return AddonJobHud.AtkUnitBase.GetScaledHeight(getScaledHeight);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
    {
        return AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    }

    /// <summary>
    /// close defaults to false, so callers have to ask for it explicitly.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        return AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
    {
        return AddonJobHud.AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component)
    {
        AddonJobHud.AtkUnitBase.SetComponentFocusNode(component);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
    {
        AddonJobHud.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
    {
        AddonJobHud.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    }

    /// <summary>
    /// The defaults for a3 and a4 are passed through unchanged. The string and byte-span overloads
    /// below end up here after building a pointer.
    /// </summary>
    /// <summary>
    /// The caller owns the name bytes and must keep them valid throughout the call, since only the
    /// pointer is forwarded.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
    {
        return AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);
    }

    /// <summary>
    /// IsReady is exposed read-only, unlike the flags below, which can also be set.
    /// </summary>
    public bool IsReady => AddonJobHud.AtkUnitBase.IsReady;

    public bool DisableUserClose
    {
        get => AddonJobHud.AtkUnitBase.DisableUserClose;
        set => AddonJobHud.AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        get => AddonJobHud.AtkUnitBase.DisableAddonConfig;
        set => AddonJobHud.AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        get => AddonJobHud.AtkUnitBase.EnableTextNodePopulation;
        set => AddonJobHud.AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        get => AddonJobHud.AtkUnitBase.EnableFilter;
        set => AddonJobHud.AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        get => AddonJobHud.AtkUnitBase.DisableUserScaling;
        set => AddonJobHud.AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        get => AddonJobHud.AtkUnitBase.DepthLayer;
        set => AddonJobHud.AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible
    {
        get => AddonJobHud.AtkUnitBase.IsVisible;
        // Setting IsVisible writes through to the base window's visibility with no extra
        // bookkeeping here.
        set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// This is a span over the base's value storage, so writes through it change the window's
    /// values directly.
    /// The span aliases the base window's values, so changes made through it are not local.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AddonJobHud.AtkUnitBase.AtkValuesSpan;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
    {
        AddonJobHud.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    }

    /// <summary>
    /// valueCount is trusted to match the length of values, and this wrapper does no bounds check.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);
    }

    /// <summary>
    /// The deltas are passed by pointer and go to the base unchanged.
    /// The base call receives the caller's shorts by pointer and may modify them.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
    {
        return AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
    {
        return AddonJobHud.AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide)
    {
        return AddonJobHud.AtkUnitBase.SetOperationGuide(operationGuide);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY)
    {
        return AddonJobHud.AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index)
    {
        return AddonJobHud.AtkUnitBase.ClearOperationGuide(index);
    }

    /// <summary>
    /// The width and height are written through the pointers given, so both must point to writable
    /// shorts.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
    {
        return AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3)
    {
        AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
    }

    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => AddonJobHud.AtkUnitBase.VisibilityState;
        set => AddonJobHud.AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AddonJobHud.AtkUnitBase.AppliedVisibilityState;
        set => AddonJobHud.AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        get => AddonJobHud.AtkUnitBase.LoadState;
        set => AddonJobHud.AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        get => AddonJobHud.AtkUnitBase.DisableFocusability;
        set => AddonJobHud.AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        get => AddonJobHud.AtkUnitBase.DisableFocusOnShow;
        set => AddonJobHud.AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        get => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled;
        set => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        get => AddonJobHud.AtkUnitBase.DisableHideTransition;
        set => AddonJobHud.AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        get => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects;
        set => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        get => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu;
        set => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        get => AddonJobHud.AtkUnitBase.DisableShowOnOpen;
        set => AddonJobHud.AtkUnitBase.DisableShowOnOpen = value;
    }

    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Names up to 511 UTF-8 bytes go into a 512-byte stack buffer, which leaves room for the
        // terminator. Longer ones get a heap array of exactly byteCount + 1 bytes. For example, a
        // 10-byte name uses the stack and a 600-byte name gets a 601-byte array.
        Span<byte> nameBytes = byteCount <= 512 - 1 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), nameBytes);
        // The zero is written explicitly at index byteCount so the native side sees the end of the name
        // whatever the buffer held before.
        nameBytes[byteCount] = 0;

        // The pointer stays valid only inside this block. Pinning is needed for the heap-array
        // case, and the buffer is dropped once the call returns.
        fixed (byte* nameBytesPtr = &nameBytes.GetPinnableReference())
        {
            return LoadUldByName(nameBytesPtr, a3, a4);
        }
    }

    /// <summary>
    /// fixed pins the span only inside this block. The pointer is passed on and must not outlive
    /// the call.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Unlike the string overload, no terminator is added here, so the span must already end
        // with a zero byte. An empty span pins to a null pointer.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            // This calls the pointer overload, so the defaults and behaviour match it.
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Uses the same 511-byte stack limit and explicit terminator as the string overload of
        // LoadUldByName.
        Span<byte> nameBytes = byteCount <= 512 - 1 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), nameBytes);
        nameBytes[byteCount] = 0;

        fixed (byte* nameBytesPtr = &nameBytes.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, nameBytesPtr, isInitialLoad);
        }
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Uses the same buffer sizing and terminator rule as the other string overloads.
        Span<byte> nameBytes = byteCount <= 512 - 1 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), nameBytes);
        nameBytes[byteCount] = 0;

        fixed (byte* nameBytesPtr = &nameBytes.GetPinnableReference())
        {
            SaveAddonConfig(nameBytesPtr, a2, a3);
        }
    }

    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// The span points into this struct's own storage and must not outlive the memory it was read
    /// from.
    /// UnscopedRef ties the span to this struct's storage. It must not be used after the addon's
    /// memory is freed or moved.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => AddonJobHud.AtkUnitBase._name;

    /// <summary>
    /// Getting or setting NameString goes through the base window's conversion to and from its Name
    /// bytes.
    /// </summary>
    public string NameString
    {
        // Reads up to the first zero byte, so it relies on the buffer holding a terminator.
        get => AddonJobHud.AtkUnitBase.NameString;
        // The limit is in UTF-8 bytes, not characters, because the name buffer is 32 bytes and
        // the last one is reserved for the terminator. A 31-character name containing "é" is
        // 32 bytes and is rejected.
        set => AddonJobHud.AtkUnitBase.NameString = value;
    }

    /// <summary>
    /// Like Name, this span aliases the embedded base's storage rather than a copy, and the same
    /// lifetime rule applies.
    /// </summary>
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase._additionalFocusableNodes;

    [UnscopedRef] public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;
}
