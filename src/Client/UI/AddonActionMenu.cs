/*
 * Maps a game UI window of 6584 bytes onto a struct, exposing an 80-entry action table stored at
 * offset 0x238 and forwarding every other member to AtkUnitBase. Each forwarding member takes this
 * struct's own address, reinterprets it as AtkUnitBase*, and calls the member of the same name
 * there, so the window's leading bytes are read with AtkUnitBase's layout. The string overloads
 * encode a name as null-terminated UTF-8, pin it, and hand the pointer to the overload that takes
 * a native string. The byte-span overloads pin the caller's bytes as given. Because every call
 * uses the address of this, a call reaches the window only when made on the instance in game
 * memory, not on a copy.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("ActionMenu")]
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 6584)]
public unsafe partial struct AddonActionMenu
{
    /// <summary>
    /// The table starts 0x238 (568) bytes into the window. Actions reads it in place through a
    /// span, so writes through that span change the window's memory directly.
    /// </summary>
    [FieldOffset(0x238)] internal FixedSizeArray80<ActionInfo> _actions;

    /// <summary>
    /// Shared by the three tabs, all non-set content slots will be blank.
    /// UnscopedRef is needed because the span points into this struct's own storage. Its length is
    /// always 80, whether or not every slot is in use. It is valid only while the game keeps the
    /// window in memory.
    /// </summary>
    [UnscopedRef]
    public Span<ActionInfo> Actions => MemoryMarshal.CreateSpan(ref Unsafe.As<FixedSizeArray80<ActionInfo>, ActionInfo>(ref _actions), 80);

    /// <summary>
    /// This hides the base's static method with new and calls it directly, since a static call
    /// needs no instance address.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static new float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    /// <summary>
    /// Every instance member below follows the same pattern. Unsafe.AsPointer(ref this) takes this
    /// struct's address, the cast reinterprets it as AtkUnitBase*, and the call runs on that view
    /// of the same memory. Nothing is copied, so any effect lands on the window itself.
    /// AggressiveInlining asks the JIT to fold away the wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void Destructor() => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScale() => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetSize(ushort width, ushort height) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetSize(width, height);

    /// <summary>
    /// The flag is passed through unchanged, and its meaning is set by AtkUnitBase.GetScaledWidth;
    /// GetScaledHeight below works the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledWidth(bool getScaledWidth) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new float GetScaledHeight(bool getScaledHeight) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledHeight(getScaledHeight);

    /// <summary>
    /// This returns the pointer from AtkUnitBase unchanged. The typed lookups that follow do the
    /// same for text, image, button, list and component nodes.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkResNode* GetNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkTextNode* GetTextNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkImageNode* GetImageNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentButton* GetComponentButtonById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentList* GetComponentListById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentBase* GetComponentByNodeId(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallbackInt(int callbackValue) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallbackInt(callbackValue);

    /// <summary>
    /// close defaults to false and is forwarded as given. values is expected to hold valueCount
    /// consecutive AtkValue entries, since only the pointer and the count are passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallback(valueCount, values, close);

    /// <summary>
    /// returnValue is passed through, and the pointer that AtkUnitBase gives back is returned
    /// unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallbackWithResult(returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UpdateCollisionNodeList(bool clearFocus) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetFocusNode(node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetComponentFocusNode(AtkComponentBase* component) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetComponentFocusNode(component);

    /// <summary>
    /// The arrayType and arrayIndex pair is forwarded as given. UnsubscribeAtkArrayData below takes
    /// the same pair plus a clean flag that defaults to false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// a3 and a4 keep the defaults of 0 and 6, which the string and byte-span overloads further
    /// down also use.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetAtkValues(uint valueCount, AtkValue* values) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetAtkValues(valueCount, values);

    /// <summary>
    /// Both deltas are passed as pointers, so the caller must supply addresses that stay valid for
    /// the whole call.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool MoveDelta(short* xDelta, short* yDelta) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ContainsNode(AtkResNode* node) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuide(OperationGuide* operationGuide) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOperationGuide(operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOperationGuideEx(addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool ClearOperationGuide(int index) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->ClearOperationGuide(index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadAddonConfig(outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SaveAddonConfig(name, a2, a3);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public new AtkComponentNode* GetComponentNodeById(uint nodeId) => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentNodeById(nodeId);

    /// <summary>
    /// Only a getter is forwarded here, so readiness can be read but not set through this struct.
    /// </summary>
    public new bool IsReady { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->IsReady; }

    /// <summary>
    /// This property and the ones after it forward both get and set, so assignments change the
    /// fields of the window's AtkUnitBase view.
    /// </summary>
    public new bool DisableUserClose { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserClose; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserClose = value; }

    public new bool DisableAddonConfig { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableAddonConfig; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableAddonConfig = value; }

    public new bool EnableTextNodePopulation { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTextNodePopulation; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTextNodePopulation = value; }

    public new bool EnableFilter { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableFilter; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableFilter = value; }

    public new bool DisableUserScaling { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserScaling; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableUserScaling = value; }

    public new uint DepthLayer { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DepthLayer; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DepthLayer = value; }

    public new bool IsVisible { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->IsVisible; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->IsVisible = value; }

    public new Span<AtkValue> AtkValuesSpan => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AtkValuesSpan;

    public new AtkUnitBaseVisibilityState VisibilityState { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->VisibilityState; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->VisibilityState = value; }

    public new AtkUnitBaseVisibilityState AppliedVisibilityState { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AppliedVisibilityState; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AppliedVisibilityState = value; }

    public new AtkUnitBaseLoadState LoadState { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadState; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadState = value; }

    public new bool DisableFocusability { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusability; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusability = value; }

    public new bool DisableFocusOnShow { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusOnShow; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableFocusOnShow = value; }

    public new bool WasLoadUldByNameCalled { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->WasLoadUldByNameCalled; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->WasLoadUldByNameCalled = value; }

    public new bool DisableHideTransition { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableHideTransition; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableHideTransition = value; }

    public new bool DisableShowHideSoundEffects { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowHideSoundEffects; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowHideSoundEffects = value; }

    public new bool EnableTitleBarContextMenu { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTitleBarContextMenu; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->EnableTitleBarContextMenu = value; }

    public new bool DisableShowOnOpen { get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowOnOpen; set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->DisableShowOnOpen = value; }

    /// <summary>
    /// The name is converted to null-terminated UTF-8 first. A name needing 511 bytes or fewer goes
    /// into a 512-byte stack buffer that holds the text plus the terminator; a longer name gets a
    /// heap array of byteCount + 1. For example, "ActionMenu" is 10 bytes, so it fills indices 0 to
    /// 9 and index 10 becomes 0. A null string throws from Encoding.UTF8.GetByteCount before
    /// anything is forwarded.
    /// </summary>
    public bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        // The limit of 511 leaves exactly one of the 512 bytes for the terminator, so
        // span[byteCount] is in range on either branch.
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        // The pointer overload takes no length, so this zero marks where the name ends. Without
        // it, the read would run past the name into leftover buffer bytes.
        span[byteCount] = 0;
        // Pinning stops the garbage collector from moving a heap-allocated buffer while its
        // address is in use. For the stack buffer, pinning has no effect.
        fixed (byte* ptr = &MemoryMarshal.GetReference(span))
        {
            return this.LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// No terminator is added here, so the bytes must already end with a zero. Only the address is
    /// passed on, and the span's length is not used.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* ptr = &MemoryMarshal.GetReference(name))
        {
            return this.LoadUldByName(ptr, a3, a4);
        }
    }

    /// <summary>
    /// This uses the same conversion as the string overload of LoadUldByName, with outWidth and
    /// outHeight forwarded untouched.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* ptr = &MemoryMarshal.GetReference(span))
        {
            return this.LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// As with the other byte-span overloads, the caller's bytes must already carry the terminating
    /// zero.
    /// </summary>
    public bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* ptr = &MemoryMarshal.GetReference(name))
        {
            return this.LoadAddonConfig(outWidth, outHeight, ptr, isInitialLoad);
        }
    }

    /// <summary>
    /// This uses the same encoding steps; a2 and a3 pass through unchanged, and nothing is
    /// returned.
    /// </summary>
    public void SaveAddonConfig(string name, bool a2, bool a3)
    {
        int byteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> span = byteCount <= 511 ? stackalloc byte[512] : new byte[byteCount + 1];
        Encoding.UTF8.GetBytes(name.AsSpan(), span);
        span[byteCount] = 0;
        fixed (byte* ptr = &MemoryMarshal.GetReference(span))
        {
            this.SaveAddonConfig(ptr, a2, a3);
        }
    }

    /// <summary>
    /// This pins and forwards the caller's bytes without adding a terminator.
    /// </summary>
    public void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* ptr = &MemoryMarshal.GetReference(name))
        {
            this.SaveAddonConfig(ptr, a2, a3);
        }
    }

    public Span<byte> Name => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->Name;

    /// <summary>
    /// Both accessors forward to AtkUnitBase, so assigning a string here has the same effect as
    /// assigning it on the base view.
    /// </summary>
    public string NameString
    {
        get => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->NameString;
        set => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->NameString = value;
    }

    /// <summary>
    /// These three spans are obtained from AtkUnitBase through the same address cast. They describe
    /// this window's lists of moveable nodes, focusable nodes and operation guides.
    /// </summary>
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AdditionalMoveableNodes;

    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->AdditionalFocusableNodes;

    public Span<OperationGuide> OperationGuides => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->OperationGuides;

    /// <summary>
    /// One action slot of the menu; its fields are not read here, and 80 of them fit the window.
    /// </summary>
    public struct ActionInfo;
}
