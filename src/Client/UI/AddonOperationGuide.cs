using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonOperationGuide
[Addon("OperationGuide")]
[StructLayout(LayoutKind.Explicit, Size = 616)]
[GenerateInterop(false)]
public unsafe partial struct AddonOperationGuide
{
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    [FieldOffset(0x238)] public AtkManagedInterface AtkManagedInterface;

    /// <summary>
    /// Every member below reinterprets this struct as AtkUnitBase*, so they act on the game's
    /// window only when reached through a pointer to the live instance; on a copied struct they
    /// read and write the copy.
    /// Native window layout fixed at 616 bytes. Every wrapper below forwards to the embedded
    /// AtkUnitBase so callers can use this type directly. Aggressive inlining keeps the forwarding
    /// from adding a call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->Destructor();

    /// <summary>
    /// Static and reads no state from this window, so it can be called without an instance.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallbackInt(callbackValue);

    /// <summary>
    /// With the default close of false, the callback fires without asking the base to close the
    /// window.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ManagedInvoke(int command, void* data, AtkResNode* node) => AtkManagedInterface.ManagedInvoke(command, data, node);

    /// <summary>
    /// Unlike the other wrappers, this one and GetManagedUnitBase forward to AtkManagedInterface
    /// rather than AtkUnitBase.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void ManagedHide() => AtkManagedInterface.ManagedHide();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkUnitBase* GetManagedUnitBase() => AtkManagedInterface.GetManagedUnitBase();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only here because the base property is only read through this view.
    /// </summary>
    public bool IsReady => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->IsReady;

    public bool DisableUserClose
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserClose; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableAddonConfig; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTextNodePopulation; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableFilter; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserScaling; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DepthLayer; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DepthLayer = value;
    }

    public bool IsVisible
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->IsVisible;
        // Writes straight through to the base window.
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->IsVisible = value;
    }

    /// <summary>
    /// The span aliases the window's own value storage, so writes through it change what the game
    /// sees.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->VisibilityState; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AppliedVisibilityState; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadState; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadState = value;
    }

    public bool DisableFocusability
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusability; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusOnShow; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->WasLoadUldByNameCalled; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableHideTransition; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowHideSoundEffects; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTitleBarContextMenu; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowOnOpen; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowOnOpen = value;
    }

    // Text extensions

    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Counts UTF-8 bytes, not characters, because the buffer holds encoded bytes plus a
        // terminator.
        var count = global::System.Text.Encoding.UTF8.GetByteCount(name);
        // Up to 511 bytes plus the zero fits the 512-byte stack buffer, e.g. a 14-byte name uses
        // the stack with its zero at index 14. Longer names get a heap array of exactly count + 1
        // bytes.
        Span<byte> span = count <= 511 ? stackalloc byte[512] : new byte[count + 1];
        global::System.Text.Encoding.UTF8.GetBytes(name, span);
        // Writes the zero right after the encoded bytes, since the stack buffer is not cleared and
        // may hold leftover bytes past count.
        span[count] = 0;
        // Pins the buffer so a heap array cannot move during the call; the pointer is valid only
        // for the duration of that call.
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadUldByName(ptr, a3, a4);
    }

    /// <summary>
    /// Passes the bytes as they are and appends no terminator, so the caller's span must already
    /// end in a zero byte.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // An empty span pins as a null pointer, which is then passed on unchanged.
        // Pins the span for the native call. An empty span yields a null pointer, and the pointer
        // is only valid inside this block.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // Same encoding as the string overload of LoadUldByName: a 512-byte stack buffer for up to
        // 511 bytes, a heap array of count + 1 bytes beyond that, and a zero written at index
        // count.
        var count = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> span = count <= 511 ? stackalloc byte[512] : new byte[count + 1];
        global::System.Text.Encoding.UTF8.GetBytes(name, span);
        span[count] = 0;
        fixed (byte* ptr = &span.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
    }

    /// <summary>
    /// The caller must supply the terminating zero inside the span; none is added here.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }

    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // Same buffer rule as the other string overloads, so the name always reaches the game
        // zero-terminated.
        var count = global::System.Text.Encoding.UTF8.GetByteCount(name);
        Span<byte> span = count <= 511 ? stackalloc byte[512] : new byte[count + 1];
        global::System.Text.Encoding.UTF8.GetBytes(name, span);
        span[count] = 0;
        fixed (byte* ptr = &span.GetPinnableReference())
            SaveAddonConfig(ptr, a2, a3);
    }

    /// <summary>
    /// As with the other byte overloads, the span must already contain its terminating zero.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }

    /// <summary>
    /// [UnscopedRef] lets the span refer to this struct's own storage, so it must not outlive the
    /// instance.
    /// The span aliases the name bytes inside this struct, hence UnscopedRef. It is valid only as
    /// long as the struct memory is.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Reads only up to the first zero byte, so the result depends on the name buffer holding a
        // terminator.
        // Reads up to the first zero byte, so the name must stay terminated within the buffer.
        get => global::System.Text.Encoding.UTF8.GetString(global::System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit is in UTF-8 bytes, so a name of 16 two-byte characters (32 bytes) is
            // rejected even though it has only 16 characters.
            // Allows at most 31 bytes so that index 31 of the 32-byte buffer can hold the
            // terminator.
            // The limit counts UTF-8 bytes, not characters, and stops at 31 so byte 31 can hold
            // the terminator. A 16-character name made of two-byte characters is 32 bytes and
            // throws.
            if (global::System.Text.Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);

            var length = global::System.Text.Encoding.UTF8.GetBytes(value, Name);
            // Puts the zero right after the new bytes so the getter's scan stops at the end of the
            // new name, not in the tail of a longer earlier one.
            AtkUnitBase._name[length] = 0;
        }
    }

    /// <summary>
    /// Aliases the base array directly; writes through the span change the live window.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Returns the base's guide entries in place, so index changes made here are seen by
    /// SetOperationGuideEx and ClearOperationGuide.
    /// Aliases the hint slots stored in the base window, with the same lifetime rule as Name.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
