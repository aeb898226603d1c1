/*
 * Describes the native _CastBar addon as a fixed 0x2F0-byte layout whose first member is the
 * shared AtkUnitBase, and exposes that base's methods and properties under the same names so
 * callers holding an AddonCastBar can use them directly. Every wrapper forwards to the embedded
 * AtkUnitBase field and keeps no state of its own, so reads and writes land in the base's memory.
 * The string overloads turn a managed name into a zero-terminated UTF-8 buffer, pin it and pass
 * its address to the base. The byte-span overloads pin the caller's bytes and pass them as they
 * are.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime.Attributes;
using InteropGenerator.Runtime;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 0x2F0)]
[Addon("_CastBar")]
[GenerateInterop(false)]
public unsafe partial struct AddonCastBar
{
    /// <summary>
    /// Placed at offset 0, so the address of an AddonCastBar is also the address of its
    /// AtkUnitBase, and every forwarding member below calls into this field. The call goes through
    /// the field of this instance rather than a copy, so a change reaches the struct being
    /// accessed. When that struct is reached through a pointer, the change lands in the addon
    /// itself.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    #region AtkUnitBase Methods
    /// <inheritdoc cref="AtkUnitBase.GetGlobalUIScale" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static new float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    /// <inheritdoc cref="AtkUnitBase.Destructor" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void Destructor() => AtkUnitBase.Destructor();
    /// <inheritdoc cref="AtkUnitBase.GetScale" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScale() => AtkUnitBase.GetScale();
    /// <inheritdoc cref="AtkUnitBase.SetSize" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    /// <inheritdoc cref="AtkUnitBase.GetScaledWidth" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    /// <inheritdoc cref="AtkUnitBase.GetScaledHeight" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    /// <inheritdoc cref="AtkUnitBase.GetNodeById" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetTextNodeById" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetImageNodeById" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetComponentButtonById" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentButton* GetComponentButtonById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetComponentListById" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.GetComponentByNodeId" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    /// <inheritdoc cref="AtkUnitBase.FireCallbackInt" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    /// <inheritdoc cref="AtkUnitBase.FireCallback" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    /// <inheritdoc cref="AtkUnitBase.FireCallbackWithResult" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);
    /// <inheritdoc cref="AtkUnitBase.UpdateCollisionNodeList" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    /// <inheritdoc cref="AtkUnitBase.SetFocusNode" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    /// <inheritdoc cref="AtkUnitBase.SetComponentFocusNode" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    /// <inheritdoc cref="AtkUnitBase.SubscribeAtkArrayData" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    /// <inheritdoc cref="AtkUnitBase.UnsubscribeAtkArrayData" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    /// <inheritdoc cref="AtkUnitBase.LoadUldByName(ReadOnlySpan{byte}, byte, uint)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    /// <inheritdoc cref="AtkUnitBase.SetOpenTransition" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    /// <inheritdoc cref="AtkUnitBase.SetCloseTransition" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    /// <inheritdoc cref="AtkUnitBase.SetAtkValues" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    /// <inheritdoc cref="AtkUnitBase.MoveDelta" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    /// <inheritdoc cref="AtkUnitBase.ContainsNode" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    /// <inheritdoc cref="AtkUnitBase.SetOperationGuide" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuide(OperationGuide* operationGuide) => AtkUnitBase.SetOperationGuide(operationGuide);
    /// <inheritdoc cref="AtkUnitBase.SetOperationGuideEx" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);
    /// <inheritdoc cref="AtkUnitBase.ClearOperationGuide" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);
    /// <inheritdoc cref="AtkUnitBase.LoadAddonConfig(short*, short*, CStringPointer, bool)" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);
    /// <inheritdoc cref="AtkUnitBase.SaveAddonConfig" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    /// <inheritdoc cref="AtkUnitBase.GetComponentNodeById" />
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    /// <inheritdoc cref="AtkUnitBase.IsReady" />
    public new bool IsReady => AtkUnitBase.IsReady;
    /// <inheritdoc cref="AtkUnitBase.DisableUserClose" />
    public new bool DisableUserClose
    {
        // Reads straight from the embedded base with nothing cached here, so each access reflects
        // the base's current value.
        get => AtkUnitBase.DisableUserClose;
        // Writes into the base field of this instance. Through an AddonCastBar pointer the change
        // lands in the addon's own memory, while on a local copy it affects only that copy.
        set => AtkUnitBase.DisableUserClose = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableAddonConfig" />
    public new bool DisableAddonConfig
    {
        // Like every property in this region, the getter and setter are plain pass-throughs with
        // no checks of their own.
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }
    /// <inheritdoc cref="AtkUnitBase.EnableTextNodePopulation" />
    public new bool EnableTextNodePopulation
    {
        // Forwarded as is; whether setting it has an immediate effect is decided by the base
        // member, not here.
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }
    /// <inheritdoc cref="AtkUnitBase.EnableFilter" />
    public new bool EnableFilter
    {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableUserScaling" />
    public new bool DisableUserScaling
    {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DepthLayer" />
    public new uint DepthLayer
    {
        // The uint is passed through with no range check in this wrapper, so any limit on valid
        // layers lies with the base.
        get => AtkUnitBase.DepthLayer;
        // Any value, including zero or a very large number, reaches the base setter unchanged.
        set => AtkUnitBase.DepthLayer = value;
    }
    /// <inheritdoc cref="AtkUnitBase.IsVisible" />
    public new bool IsVisible
    {
        // Reads the base's visibility flag directly; it does not combine it with VisibilityState
        // or AppliedVisibilityState.
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }
    /// <inheritdoc cref="AtkUnitBase.AtkValuesSpan" />
    public new Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    /// <inheritdoc cref="AtkUnitBase.VisibilityState" />
    public new AtkUnitBaseVisibilityState VisibilityState
    {
        // VisibilityState and AppliedVisibilityState map to separate base members.
        get => AtkUnitBase.VisibilityState;
        // This wrapper sets only the matching base member; whether the base keeps the two states
        // in step is decided there.
        set => AtkUnitBase.VisibilityState = value;
    }
    /// <inheritdoc cref="AtkUnitBase.AppliedVisibilityState" />
    public new AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }
    /// <inheritdoc cref="AtkUnitBase.LoadState" />
    public new AtkUnitBaseLoadState LoadState
    {
        // Exposes the base load state with the base's enum type, so the cast bar has no load
        // stages of its own here.
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableFocusability" />
    public new bool DisableFocusability
    {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableFocusOnShow" />
    public new bool DisableFocusOnShow
    {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }
    /// <inheritdoc cref="AtkUnitBase.WasLoadUldByNameCalled" />
    public new bool WasLoadUldByNameCalled
    {
        // The flag is settable as well as readable.
        get => AtkUnitBase.WasLoadUldByNameCalled;
        // The value is passed through without being checked against any actual LoadUldByName call.
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableHideTransition" />
    public new bool DisableHideTransition
    {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableShowHideSoundEffects" />
    public new bool DisableShowHideSoundEffects
    {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }
    /// <inheritdoc cref="AtkUnitBase.EnableTitleBarContextMenu" />
    public new bool EnableTitleBarContextMenu
    {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }
    /// <inheritdoc cref="AtkUnitBase.DisableShowOnOpen" />
    public new bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }
    /// <inheritdoc cref="AtkUnitBase.LoadUldByName(string, byte, uint)" />
    public new bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // Counts the UTF-8 bytes before encoding so the buffer size is known in advance. For
        // example, "_CastBar" gives 8, while a name with non-ASCII characters needs more bytes
        // than it has chars.
        var byteCount = Encoding.UTF8.GetByteCount(name);

        // Names up to 511 bytes fit with their terminator in a 512-byte stack buffer and need no
        // allocation. Longer ones get a heap array of exactly byteCount + 1. For 8 bytes the stack
        // buffer is used, and index 8 later holds the zero. For 600 bytes a 601-byte array is
        // allocated, and index 600 holds it. The 511 bound leaves room for the zero byte in both
        // branches.
        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        // Encodes into the start of the buffer, which is always at least byteCount + 1 long, so
        // encoding never runs out of room.
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // Only a pointer is handed on, so the zero right after the encoded bytes marks where the
        // name ends. Any bytes past this index in the 512-byte stack buffer play no part.
        span[byteCount] = 0;

        // Pinning keeps the garbage collector from moving the heap array while the native call
        // uses its address; for the stack buffer it changes nothing. The pointer is valid only for
        // this one call.
        fixed (byte* pName = &span.GetPinnableReference())
            return AtkUnitBase.LoadUldByName(pName, a3, a4);
    }
    /// <inheritdoc cref="AtkUnitBase.LoadUldByName(ReadOnlySpan{byte},byte,uint)" />
    public new bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // Unlike the string overload, nothing is appended here. The address of the span's first
        // byte goes to the base, and the span's length is not passed on.
        fixed (byte* pName = &name.GetPinnableReference())
            return AtkUnitBase.LoadUldByName(pName, a3, a4);
    }
    /// <inheritdoc cref="AtkUnitBase.LoadAddonConfig(short*,short*,CStringPointer,bool)" />
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        // Uses the same sizing as LoadUldByName(string): up to 511 bytes on the stack, otherwise a
        // heap array of byteCount + 1.
        var byteCount = Encoding.UTF8.GetByteCount(name);

        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The terminator goes at index byteCount. For an empty name that is index 0, so the base
        // receives an empty zero-terminated string.
        span[byteCount] = 0;

        // outWidth and outHeight are forwarded as given, along with the pinned name pointer, which
        // stays valid only inside this statement.
        fixed (byte* pName = &span.GetPinnableReference())
            return AtkUnitBase.LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }
    /// <inheritdoc cref="AtkUnitBase.LoadAddonConfig(short*,short*,ReadOnlySpan{byte},bool)" />
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        // The name pointer is the span's own memory, pinned only for this call, and no zero byte
        // is added.
        fixed (byte* pName = &name.GetPinnableReference())
            return AtkUnitBase.LoadAddonConfig(outWidth, outHeight, pName, isInitialLoad);
    }
    /// <inheritdoc cref="AtkUnitBase.SaveAddonConfig(CStringPointer,bool,bool)" />
    public new void SaveAddonConfig(string name, bool a2, bool a3)
    {
        // A third copy of the same encode-and-terminate sequence; changing the 511/512 sizing
        // means changing all three string overloads alike.
        var byteCount = Encoding.UTF8.GetByteCount(name);

        var span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];

        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // Without this zero, the stack buffer would hold nothing to mark where the encoded name
        // stops.
        span[byteCount] = 0;

        // Nothing is returned, so a failure inside the base's save cannot be seen through this
        // overload.
        fixed (byte* pName = &span.GetPinnableReference())
            AtkUnitBase.SaveAddonConfig(pName, a2, a3);
    }
    /// <inheritdoc cref="AtkUnitBase.SaveAddonConfig(CStringPointer,bool,bool)" />
    public new void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        // Passes the caller's bytes as they are, with no encoding step and no terminator added.
        fixed (byte* pName = &name.GetPinnableReference())
            AtkUnitBase.SaveAddonConfig(pName, a2, a3);
    }
    #endregion

    /// <inheritdoc cref="AtkUnitBase._name"/>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;

    /// <inheritdoc cref="AtkUnitBase._name"/>
    public string NameString
    {
        // Forwarded to the base's NameString rather than built from the Name span here, so any
        // decoding or length limit is the base's.
        get => AtkUnitBase.NameString;
        // The assigned string goes to the base setter unchanged; this wrapper does no encoding or
        // truncation.
        set => AtkUnitBase.NameString = value;
    }

    /// <inheritdoc cref="AtkUnitBase._additionalMoveableNodes"/>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes
        => AtkUnitBase._additionalMoveableNodes;

    /// <inheritdoc cref="AtkUnitBase._additionalFocusableNodes"/>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes
        => AtkUnitBase._additionalFocusableNodes;

    /// <inheritdoc cref="AtkUnitBase._operationGuides"/>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;
}
