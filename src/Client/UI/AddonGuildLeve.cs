/*
 * Exposes a fixed-layout view of one UI window whose first bytes are an embedded AtkUnitBase, and
 * forwards every method and property to that embedded value, so callers can use the window's own
 * type without casting to the base. Calls and property writes go to the same memory the struct
 * occupies, not to a copy. The string overloads encode the name as UTF-8 with a trailing zero and
 * hand a pointer to the pointer-taking overload. The Name-related members read and write the
 * base's fixed name buffer in place.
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

[Addon("GuildLeve")]
[StructLayout(LayoutKind.Explicit, Size = 6984)]
[GenerateInterop]
public unsafe partial struct AddonGuildLeve {
    /// <summary>
    /// Placed at offset zero so the base's fields share this struct's first bytes; the declared
    /// size of 6984 also covers bytes past the base that no field here maps.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Static, so no instance is needed: where a field and its type share a name, C# lets the name
    /// resolve to the type here and call the base type's static method.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Each wrapper from here down is a one-line pass-through on the embedded field, so its result
    /// and side effects are exactly those of the AtkUnitBase call on this struct's memory.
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// The close argument defaults to false when omitted, and that value is passed on as given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) =>
        AtkUnitBase.FireCallback(valueCount, values, close);

    /// <summary>
    /// The pointer returned is whatever the base call returns; nothing here inspects or copies it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(
        AtkValue* returnValue,
        uint valueCount,
        AtkValue* values
    ) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) =>
        AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) =>
        AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) =>
        AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// When callers omit the two trailing arguments, the values 0 and 6 declared here are what
    /// reach the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) =>
        AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) =>
        AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(
        uint addonTransientId,
        OperationGuidePoint relativePoint,
        int index,
        OperationGuidePoint point,
        short offsetX,
        short offsetY
    ) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) =>
        AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// Read-only here because it only has a getter, so readiness can be checked but not set through
    /// this type.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    /// <summary>
    /// The accessed properties below read and write straight through to the base, so a set here
    /// changes the embedded AtkUnitBase in place.
    /// </summary>
    public bool DisableUserClose {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer {
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    /// <summary>
    /// Returned as produced by the base, so writes through the span land in whatever storage the
    /// base exposes.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    // Auto inline string methods
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        // The exact UTF-8 length is measured first, so the buffer choice and the terminator
        // position both use the encoded byte count rather than the character count.
        int byteCount = Encoding.UTF8.GetByteCount(name);
        // Up to 511 bytes fit in a 512-byte stack buffer, with the terminator at index byteCount
        // at most 511. For a 600-byte name, a 601-byte heap array is used instead, and the zero
        // goes at index 600.
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The zero is written explicitly after the encoded bytes because the stack buffer is not
        // guaranteed to be cleared, and the pointer overload expects a terminated string.
        span[byteCount] = 0;
        fixed (byte* ptr = span) {
            // The buffer is pinned only for the duration of this call, so the pointer must not be
            // kept after it returns.
            return LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// The caller's bytes are pinned and their address passed on unchanged. No terminator is
    /// appended here, so the bytes are used exactly as given.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* ptr = name) {
            return LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// This follows the same encode, terminate and pin sequence as the string overload of
    /// LoadUldByName; the two size out-pointers pass through untouched.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* ptr = span) {
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// This has the same pass-through behaviour as the span overload of LoadUldByName; the bytes
    /// are used as given.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* ptr = name) {
            return LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// This is the encode and terminate pattern again, for a call that returns nothing.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* ptr = span) {
            SaveAddonConfig(ptr, a2, a3);
        }
    }

    /// <summary>
    /// The span bytes are pinned and forwarded with no terminator added.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* ptr = name) {
            SaveAddonConfig(ptr, a2, a3);
        }
    }

    /// <summary>
    /// UnscopedRef lets this instance member return a span over the struct's own buffer, so edits
    /// through Name change the base's name bytes directly.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString {
        // The getter reads from the first byte up to the first zero. It needs a zero inside the
        // buffer, which the setter keeps by always clearing the final byte.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            int byteCount = Encoding.UTF8.GetByteCount(value);
            // The cap counts UTF-8 bytes, not characters. For example, a 16-character string of
            // two-byte characters is 32 bytes and goes to ThrowHelper before anything is written.
            if (byteCount > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // Encoding overwrites only the first byteCount bytes, so leftover bytes from a longer
            // earlier name remain after them.
            Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // The zero at byteCount ends the new value so the getter stops there, whatever older
            // bytes follow. For "Abc", index 3 is cleared.
            Name[byteCount] = 0;
            // Clearing the last slot as well keeps a terminator at the buffer's end regardless of
            // the value's length.
            Name[^1] = 0;
        }
    }

    /// <summary>
    /// This returns a span over the base's fixed pointer array with no copy, so storing a pointer
    /// here changes the base's list.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// This aliases the base's array in the same way as AdditionalMoveableNodes.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// These are the entries held in the base itself. Edits through this span change the same
    /// OperationGuide values that SetOperationGuide and ClearOperationGuide act on.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
}
