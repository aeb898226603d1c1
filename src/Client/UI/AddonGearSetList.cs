/*
 * Describes the GearSetList window as a fixed 0x3AA8-byte layout that begins with the shared
 * AtkUnitBase window record, and exposes that base's flags, buffers and calls on the window type
 * itself. Most members pass straight through to the embedded base. The string and byte-span
 * overloads build or pin a zero-terminated UTF-8 name and then pass a raw pointer to the
 * CStringPointer form of the same call. NameString encodes into and decodes from the base's fixed
 * name buffer. Setters and the Span members reach the live window only when this struct is reached
 * through a pointer or reference, because they write into or alias its memory.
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
[Addon("GearSetList")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x3AA8)]
public unsafe partial struct AddonGearSetList
{
    /// <summary>
    /// The base sits at offset zero, so a pointer to this window can be reinterpreted as a pointer
    /// to AtkUnitBase, and the base members below read the same bytes either way.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Every member here forwards to the embedded AtkUnitBase, so this window can be used wherever
    /// the base window's state or calls are needed without casting.
    /// Every member below only forwards to the embedded AtkUnitBase, so behaviour, null handling
    /// and failure cases are those of that base. The inlining hint keeps each wrapper from adding a
    /// call of its own.
    /// </summary>
    public bool IsReady {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsReady;}
    /// <summary>
    /// Like the other setters here, this writes the embedded base field. On a struct copied by
    /// value, only the copy changes.
    /// </summary>
    public bool DisableUserClose {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserClose;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserClose = value;}
    public bool DisableAddonConfig {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableAddonConfig;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableAddonConfig = value;}
    public bool EnableTextNodePopulation {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTextNodePopulation;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTextNodePopulation = value;}
    public bool EnableFilter {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableFilter;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableFilter = value;}
    public bool DisableUserScaling {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableUserScaling;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableUserScaling = value;}
    public uint DepthLayer {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DepthLayer;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DepthLayer = value;}
    public bool IsVisible {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.IsVisible;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.IsVisible = value;}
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
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => AtkUnitBase.SetComponentFocusNode(component);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        // A null string throws from GetByteCount before anything is allocated.
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        // One extra byte is reserved for the terminator. For example, "Addon" needs 5 bytes and
        // gets a 6-byte stack buffer. Totals above 512 bytes, such as a 600-byte name needing 601,
        // go to a heap array instead, which keeps large names off the stack.
        Span<byte> nameBytes = nameByteCount + 1 <= 512 ? stackalloc byte[nameByteCount + 1] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name, nameBytes);
        // GetBytes writes no terminator, so the last byte is set by hand. Without it, the native
        // side would read past the name into whatever followed.
        nameBytes[nameByteCount] = 0;
        // Pinning keeps a heap-backed buffer from moving while native code holds its address. The
        // pointer is only valid inside this block.
        fixed (byte* nameBytesPtr = &nameBytes.GetPinnableReference())
        {
            return LoadUldByName(nameBytesPtr, a3, a4);
        }
    }
    /// <summary>
    /// No zero byte is appended here. The caller's bytes go through as they are, so any terminator
    /// must already be in or directly after the span.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // For an empty span, GetPinnableReference gives a null reference, so the pointer passed on
        // is null.
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadUldByName(namePtr, a3, a4);
        }
    }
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
    /// <summary>
    /// This uses the same encode, terminate and pin steps as the string LoadUldByName. outWidth and
    /// outHeight pass through untouched for the base call to use.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameBytes = nameByteCount + 1 <= 512 ? stackalloc byte[nameByteCount + 1] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name, nameBytes);
        nameBytes[nameByteCount] = 0;
        fixed (byte* nameBytesPtr = &nameBytes.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, nameBytesPtr, isInitialLoad);
        }
    }
    /// <summary>
    /// As with the other span overloads, the bytes are pinned and passed without an added
    /// terminator.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
        }
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => AtkUnitBase.SaveAddonConfig(name, a2, a3);
    /// <summary>
    /// The name is encoded with a 512-byte stack threshold and a trailing zero, as in the other
    /// string overloads. a2 and a3 go through unchanged.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameBytes = nameByteCount + 1 <= 512 ? stackalloc byte[nameByteCount + 1] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name, nameBytes);
        nameBytes[nameByteCount] = 0;
        fixed (byte* nameBytesPtr = &nameBytes.GetPinnableReference())
        {
            SaveAddonConfig(nameBytesPtr, a2, a3);
        }
    }
    /// <summary>
    /// The caller's bytes are pinned and forwarded as they are, and an empty span arrives as a null
    /// pointer.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
        {
            SaveAddonConfig(namePtr, a2, a3);
        }
    }
    /// <summary>
    /// The span aliases the name bytes inside the window's own memory. Writes change the window
    /// directly, and the span must not outlive the struct it was taken from.
    /// UnscopedRef lets the span point into this struct's own name buffer. Writes through it change
    /// the window name in place, and the span must not outlive the struct.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;
    /// <summary>
    /// The getter decodes up to the first zero byte. The setter rejects 0x20 (32) or more UTF-8
    /// bytes, so at most 31 bytes fit. Limits apply to bytes, not characters: 15 two-byte
    /// characters make 30 bytes and fit, 16 make 32 and throw. The byte after the name is set to
    /// zero.
    /// </summary>
    public unsafe string NameString
    {
        // The pointer is taken straight from the field with no pinning. The scan stops at the
        // first zero, so bytes "Gear" followed by zero decode to "Gear", whatever lies after.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The size check runs before any write, so a rejected value leaves the previous name
            // unchanged. A null value throws from GetByteCount.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);

            // GetBytes returns the number of bytes written, which the check above limits to 31, so
            // the terminator index that follows stays below 32.
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // GetBytes writes no terminator, so the byte after the new name is zeroed on every
            // set. This ends the name there, whatever a longer earlier name left behind.
            AtkUnitBase._name[length] = 0;
        }
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => AtkUnitBase._additionalMoveableNodes;
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => AtkUnitBase._additionalFocusableNodes;
    /// <summary>
    /// Entries are the base window's own OperationGuide records, so changes apply directly to the
    /// window.
    /// The same in-place rule as Name applies here: the span covers the guide entries stored inside
    /// this struct.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;
    /// <summary>
    /// Setting this writes the base field only. No call is made, so no separate apply step runs
    /// from here.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.VisibilityState;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.VisibilityState = value;}
    public AtkUnitBaseVisibilityState AppliedVisibilityState {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.AppliedVisibilityState;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.AppliedVisibilityState = value;}
    /// <summary>
    /// The load state is exposed as a plain settable field. Writing it changes the stored value
    /// without loading or unloading anything.
    /// </summary>
    public AtkUnitBaseLoadState LoadState {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.LoadState;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.LoadState = value;}
    /// <summary>
    /// This returns whatever span the base property builds, and has no UnscopedRef or inlining
    /// hint, unlike the field-backed spans above.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;
    public bool DisableFocusability {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusability;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusability = value;}
    public bool DisableFocusOnShow {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableFocusOnShow;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableFocusOnShow = value;}
    /// <summary>
    /// Setting this flag only changes the stored value. It does not call LoadUldByName or undo an
    /// earlier call.
    /// </summary>
    public bool WasLoadUldByNameCalled {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.WasLoadUldByNameCalled;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.WasLoadUldByNameCalled = value;}
    public bool DisableHideTransition {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableHideTransition;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableHideTransition = value;}
    public bool DisableShowHideSoundEffects {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowHideSoundEffects;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowHideSoundEffects = value;}
    public bool EnableTitleBarContextMenu {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.EnableTitleBarContextMenu;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.EnableTitleBarContextMenu = value;}
    /// <summary>
    /// Like the flags above it, this getter and setter touch only the embedded base's stored value.
    /// </summary>
    public bool DisableShowOnOpen {[MethodImpl(MethodImplOptions.AggressiveInlining)] get => AtkUnitBase.DisableShowOnOpen;[MethodImpl(MethodImplOptions.AggressiveInlining)] set => AtkUnitBase.DisableShowOnOpen = value;}
}
