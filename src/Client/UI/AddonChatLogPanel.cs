/*
 * Maps a native addon registered under four names (ChatLogPanel_0 to ChatLogPanel_3) as a
 * 1000-byte explicit-layout struct whose first field is the embedded AtkUnitBase, and gives direct
 * access to that base through wrapper members. Every member delegates to the base or to its fixed
 * buffers, so calling it here acts on the same native memory as calling it on the base. String
 * overloads encode the text as UTF-8 and append a zero byte. They then pin the bytes and call the
 * CStringPointer overload. Span properties expose the base's fixed arrays in place, so no data is
 * copied.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Interop.Generated;
using BRAVOMEXClientStructs.BRAVOMEX.Client.LayoutEngine;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Graphics;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Resource;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Resource.Handle;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.BRAVOMEX.Client.System.Framework;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Graphics.Scene;
using InteropGenerator.Runtime.Attributes;
using InteropGenerator.Runtime;
using ValueType = BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.ValueType;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[StructLayout(LayoutKind.Explicit, Size = 1000)]
[Addon("ChatLogPanel_0", "ChatLogPanel_1", "ChatLogPanel_2", "ChatLogPanel_3")]
[GenerateInterop(false)]
public unsafe partial struct AddonChatLogPanel {
    /// <summary>
    /// The base must sit at offset 0 because the native object starts with its base fields. Each
    /// forwarding member reads through this field, so moving it would make them all touch the wrong
    /// bytes.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// In this static member the identifier AtkUnitBase resolves to the type, not the field, so no
    /// instance is needed to read the scale.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
        => AtkUnitBase.Destructor();

    /// <summary>
    /// Read-only: only a getter is forwarded, so readiness cannot be set through this struct.
    /// </summary>
    public bool IsReady
        => AtkUnitBase.IsReady;

    /// <summary>
    /// Each flag property reads and writes the matching member of the embedded base. A set here is
    /// the same write as a set on the base, with no extra validation or side effect added.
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
        => AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
        => AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
        => AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
        => AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
        => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
        => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
        => AtkUnitBase.GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId)
        => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
        => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
        => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
        => AtkUnitBase.FireCallbackInt(callbackValue);

    /// <summary>
    /// The values pointer and count are passed through untouched. Close defaults to false, so
    /// callers must ask for it to be passed as true.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values)
        => AtkUnitBase.FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
        => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0)
        => AtkUnitBase.SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component)
        => AtkUnitBase.SetComponentFocusNode(component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
        => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The string and span overloads below end up here once they have a pointer to zero-terminated
    /// bytes. The a3 and a4 defaults are copied into those overloads' signatures and passed
    /// through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6)
        => AtkUnitBase.LoadUldByName(name, a3, a4);

    /// <summary>
    /// For example, "ChatLogPanel" is 12 bytes, which is 511 or fewer, so the 512-byte stack buffer
    /// is used: bytes 0–11 hold the text and index 12 gets the zero. A 511-byte name still fits,
    /// because its terminator lands at index 511. A 600-byte name takes the heap path, a 601-byte
    /// array. The fixed block pins that array so the pointer stays valid while the call runs.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* namePtr = &span.GetPinnableReference())
            return LoadUldByName(namePtr, a3, a4);
    }

    /// <summary>
    /// No terminator is appended here, so the bytes the span covers must already be followed by a
    /// zero in memory. An empty span pins to a null pointer, and that null is what the callee
    /// receives.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* namePtr = &name.GetPinnableReference())
            return LoadUldByName(namePtr, a3, a4);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
        => AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
        => AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
        => AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide)
        => AtkUnitBase.SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index,
        OperationGuidePoint point, short offsetX, short offsetY)
        => AtkUnitBase.SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => AtkUnitBase.ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
        => AtkUnitBase.LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    /// <summary>
    /// Same encoding as the string LoadUldByName: stack buffer up to 511 bytes, otherwise a heap
    /// array of byteCount + 1, then a zero at index byteCount before pinning. The width and height
    /// pointers are forwarded unchanged.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* namePtr = &span.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
    }

    /// <summary>
    /// Pins the caller's bytes as they are and adds no zero, so termination is the caller's job, as
    /// in the span LoadUldByName.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad) {
        fixed (byte* namePtr = &name.GetPinnableReference())
            return LoadAddonConfig(outWidth, outHeight, namePtr, isInitialLoad);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3)
        => AtkUnitBase.SaveAddonConfig(name, a2, a3);

    /// <summary>
    /// Encodes, terminates and pins the name just like the other string overloads, but returns
    /// nothing because the underlying save returns void.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3) {
        var byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* namePtr = &span.GetPinnableReference())
            SaveAddonConfig(namePtr, a2, a3);
    }

    /// <summary>
    /// Uses the caller's bytes without a terminator, so the span must point at memory that ends in
    /// a zero byte.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3) {
        fixed (byte* namePtr = &name.GetPinnableReference())
            SaveAddonConfig(namePtr, a2, a3);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
        => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <summary>
    /// The span comes straight from the base, so writing to an element changes the native value
    /// array in place.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan
        => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own name buffer. The span is therefore
    /// valid only while the struct stays where it is, such as native memory reached through a
    /// pointer.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;

    public string NameString {
        // Decodes the bytes up to the first zero, so any bytes after the terminator left from a
        // longer earlier name are ignored.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The limit of 31 bytes leaves room for the zero. A 31-byte name fills indexes 0–30
            // and gets its zero at index 31. Anything longer throws before any byte is written, so
            // the old name stays intact.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);

            // GetBytes returns how many bytes it wrote, and that count is used as the index of the
            // terminator. Writing "Log" sets bytes 0–2 and a zero at index 3.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// Forwards both ways to the base. This property and AppliedVisibilityState are separate base
    /// members, so setting one does not update the other.
    /// </summary>
    public AtkUnitBaseVisibilityState VisibilityState {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    /// <summary>
    /// Writes go directly into the base's load-state field, and no load or unload is triggered
    /// here.
    /// </summary>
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

    /// <summary>
    /// This flag is a plain field, so setting it does not call LoadUldByName, and a successful
    /// LoadUldByName call does not set it from this code.
    /// </summary>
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

    /// <summary>
    /// Each element is a pointer slot in the base's fixed array. Assigning an element changes the
    /// native list directly, and UnscopedRef ties the span's lifetime to this struct's storage.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes
        => AtkUnitBase._additionalMoveableNodes;

    /// <summary>
    /// Works like AdditionalMoveableNodes, but over the base's focusable-node array, and edits are
    /// visible to native code without calling any setter.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes
        => AtkUnitBase._additionalFocusableNodes;

    /// <summary>
    /// Exposes the base's operation-guide entries by reference. Changes made through the span
    /// update the struct's storage in place and do not go through SetOperationGuide or
    /// ClearOperationGuide.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;
}
