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

[Addon("JobHudRPM0")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x3C8)]
public partial struct AddonJobHudRPM0
{
    [FieldOffset(0x0)] public AddonJobHud AddonJobHud;

    /// <summary>
    /// Every member below forwards to the AtkUnitBase embedded in AddonJobHud, so any state they
    /// read or write lives in that base. This static member needs no instance and calls the base's
    /// static version directly.
    /// Every member below forwards to the AtkUnitBase nested in the AddonJobHud field, so this
    /// struct is driven exactly like the shared window base. The explicit size of 0x3C8 must stay
    /// in step with that field's offset and this window's own fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale()
    {
        return AtkUnitBase.GetGlobalUIScale();
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
    {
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
    public unsafe AtkResNode* GetNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkTextNode* GetTextNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetTextNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkImageNode* GetImageNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetImageNodeById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentButton* GetComponentButtonById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentButtonById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentList* GetComponentListById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentListById(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentBase* GetComponentByNodeId(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentByNodeId(nodeId);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
    {
        return AddonJobHud.AtkUnitBase.FireCallbackInt(callbackValue);
    }

    /// <summary>
    /// valueCount and values are passed on untouched, so values must point to at least valueCount
    /// entries.
    /// values must point to at least valueCount AtkValue entries. With close left false, the window
    /// is not asked to close as part of the callback.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
    {
        return AddonJobHud.AtkUnitBase.FireCallback(valueCount, values, close);
    }

    /// <summary>
    /// returnValue is passed through unchanged, and the pointer this returns comes straight from
    /// the base call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
    {
        AddonJobHud.AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
    {
        return AddonJobHud.AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SetComponentFocusNode(AtkComponentBase* component)
    {
        AddonJobHud.AtkUnitBase.SetComponentFocusNode(component);
    }

    /// <summary>
    /// A subscription made here is not undone when the window is dropped on this side. Pair it with
    /// UnsubscribeAtkArrayData using the same arrayType and arrayIndex.
    /// </summary>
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
    {
        return AddonJobHud.AtkUnitBase.LoadUldByName(name, a3, a4);
    }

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
    /// The count and pointer go to the base unchanged, so they must describe the same array.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetAtkValues(uint valueCount, AtkValue* values)
    {
        return AddonJobHud.AtkUnitBase.SetAtkValues(valueCount, values);
    }

    /// <summary>
    /// Both deltas are passed by pointer, so each must point to a writable short for the whole
    /// call.
    /// Both deltas are passed by pointer, so each must point to a live short for the length of the
    /// call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool MoveDelta(short* xDelta, short* yDelta)
    {
        return AddonJobHud.AtkUnitBase.MoveDelta(xDelta, yDelta);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool ContainsNode(AtkResNode* node)
    {
        return AddonJobHud.AtkUnitBase.ContainsNode(node);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool SetOperationGuide(OperationGuide* operationGuide)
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
    /// outWidth and outHeight are handed to the base as they are, so they must point to writable
    /// shorts.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
    {
        return AddonJobHud.AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3)
    {
        AddonJobHud.AtkUnitBase.SaveAddonConfig(name, a2, a3);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe AtkComponentNode* GetComponentNodeById(uint nodeId)
    {
        return AddonJobHud.AtkUnitBase.GetComponentNodeById(nodeId);
    }

    /// <summary>
    /// This is read-only here because the base exposes only a getter.
    /// </summary>
    public bool IsReady
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.IsReady;
    }

    public bool DisableUserClose
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableUserClose;
        // Each setter writes straight into the base's memory with no validation of its own in this
        // struct.
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableAddonConfig;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.EnableTextNodePopulation;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.EnableFilter;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableUserScaling;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DepthLayer;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DepthLayer = value;
    }

    /// <summary>
    /// The setter writes straight through to the base window, so hiding here is the same as hiding
    /// the base.
    /// </summary>
    public bool IsVisible
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.IsVisible;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// The span is whatever the base returns, so writes to its elements change the window's values
    /// in place.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.AtkValuesSpan;
    }

    public AtkUnitBaseVisibilityState VisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.VisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.AppliedVisibilityState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.LoadState;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableFocusability;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableFocusOnShow;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableHideTransition;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)] get => AddonJobHud.AtkUnitBase.DisableShowOnOpen;
        [MethodImpl(MethodImplOptions.AggressiveInlining)] set => AddonJobHud.AtkUnitBase.DisableShowOnOpen = value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // A null name throws here, before any buffer is allocated.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        // Strings of up to 511 UTF-8 bytes use a 512-byte stack buffer, which leaves one byte for
        // the terminator. Longer ones get a heap array of byteCount + 1, and checked makes an int
        // overflow throw rather than wrap. For example, a 10-byte name uses the stack buffer and
        // gets its terminator at index 10.
        Span<byte> utf8Bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[checked(byteCount + 1)];
        Encoding.UTF8.GetBytes(name.AsSpan(), utf8Bytes);
        // The native side reads the name as a C string, so the byte just past the encoded text has
        // to be zero. Neither buffer is relied on to be zeroed beyond the text.
        utf8Bytes[byteCount] = 0;

        // The pin keeps a heap buffer from moving while the native call reads it. For a stack
        // buffer it only yields the address.
        fixed (byte* pName = &utf8Bytes.GetPinnableReference())
        {
            return LoadUldByName(pName, a3, a4);
        }
    }

    /// <summary>
    /// The span is pinned only for this call, so name must hold its own zero terminator. A span
    /// without one lets the raw overload read past its end. On an empty span the pinned pointer is
    /// null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Nothing is appended to this span, so the caller's bytes must already end in a zero byte.
        // An empty span pins to a null pointer, and that null is what gets passed on.
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadUldByName(pName, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // Same encoding and terminator steps as the string overload of LoadUldByName.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> utf8Bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[checked(byteCount + 1)];
        Encoding.UTF8.GetBytes(name.AsSpan(), utf8Bytes);
        utf8Bytes[byteCount] = 0;

        fixed (byte* pName = &utf8Bytes.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // As with LoadUldByName, the span must already carry its own zero terminator.
        fixed (byte* pName = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // Same encoding and terminator steps as the string overload of LoadUldByName.
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> utf8Bytes = byteCount <= 511 ? stackalloc byte[512] : new byte[checked(byteCount + 1)];
        Encoding.UTF8.GetBytes(name.AsSpan(), utf8Bytes);
        utf8Bytes[byteCount] = 0;

        fixed (byte* pName = &utf8Bytes.GetPinnableReference())
        {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // As with LoadUldByName, the span must already carry its own zero terminator.
        fixed (byte* pName = &name.GetPinnableReference())
        {
            SaveAddonConfig(pName, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets this span alias the struct's own memory. Writes land directly in the
    /// window's name buffer, and the span must not outlive the struct it came from. Writing through
    /// it skips the terminator and length handling that NameString does.
    /// UnscopedRef lets the span point into this struct, so it is only valid while the struct lives
    /// at a fixed address, for example when reached through a pointer to the window.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AddonJobHud.AtkUnitBase._name;
    public unsafe string NameString
    {
        // Decoding stops at the first zero byte, and the result is a new managed string, not a
        // view of the buffer.
        // The read stops at the first zero byte in the buffer. Any bytes left over from a longer
        // earlier name after that zero are ignored.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AddonJobHud.AtkUnitBase._name[0])));
        set
        {
            // The size check runs before anything is written, so an oversized value leaves the
            // stored name unchanged.
            var valueByteCount = Encoding.UTF8.GetByteCount(value);
            // The name buffer holds 32 bytes including the terminator, so at most 31 encoded bytes
            // fit. A 31-byte name is terminated at index 31, while a 32-byte name throws. The
            // limit counts UTF-8 bytes, not characters, so multi-byte characters use it up faster.
            // The cap is 31 bytes, not 31 characters, so that byte 31 stays free for the
            // terminator. For example, 16 two-byte UTF-8 characters make 32 bytes and are
            // rejected.
            if (valueByteCount > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            Encoding.UTF8.GetBytes(value.AsSpan(), AddonJobHud.AtkUnitBase._name);
            // A shorter new name would otherwise run on into the tail of the old one, because
            // bytes after the encoded text are not cleared.
            AddonJobHud.AtkUnitBase._name[valueByteCount] = 0;
        }
    }

    /// <summary>
    /// This span aliases the base's fixed array of node pointers in place, under the same lifetime
    /// rule as Name.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AddonJobHud.AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AddonJobHud.AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// The span aliases the base's fixed array of guides, so entries are edited in place, not
    /// copied.
    /// Like Name, this span aliases the base window's inline array and must not outlive the struct
    /// it points into.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AddonJobHud.AtkUnitBase._operationGuides;

}
