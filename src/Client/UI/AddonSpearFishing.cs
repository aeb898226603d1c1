/*
 * Maps a native UI window whose memory is 0x908 bytes: the shared window base sits at offset 0,
 * and three fish entries begin at 0x238. Nearly all members forward unchanged to the embedded
 * base, so callers can use the base's methods and flags without casting. The overloads that take a
 * string encode it as UTF-8 into a zero-terminated buffer, pin it, and hand its address to the
 * matching pointer overload. Span properties wrap fixed-size fields of the base in place, so
 * writes through them land in the window's own memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("SpearFishing")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x908)]
public unsafe partial struct AddonSpearFishing
{
    /// <summary>
    /// At offset 0, the address of this struct is also the address of its base, and every
    /// forwarding member below calls through this field.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Builds a span of length 3 starting at the address of _fish, so reads and writes go straight
    /// to those bytes rather than to a copy; the span is only meaningful while this struct stays at
    /// that address.
    /// </summary>
    public Span<FishInfo> Fish { [MethodImpl(MethodImplOptions.AggressiveInlining)] get => new(Unsafe.AsPointer(ref _fish), 3); }

    /// <summary>
    /// Three entries laid out from 0x238, matching the length 3 that Fish uses.
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray3<FishInfo> _fish;

    /// <summary>
    /// One fish of the window; the addon reads none of its fields.
    /// </summary>
    public struct FishInfo;

    /// <summary>
    /// Static, so it needs no window instance and just returns the base's value.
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

    /// <summary>
    /// The Get*ById helpers pass the node id to the base unchanged and return whatever pointer the
    /// base call yields.
    /// </summary>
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
    /// The callback helpers only forward; close defaults to false in FireCallback, and that default
    /// is applied here before the base is reached.
    /// </summary>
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

    /// <summary>
    /// This pointer overload is the one that the string and byte-span overloads below end up
    /// calling; they repeat its defaults a3 = 0 and a4 = 6.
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
    /// Read-only here, while each of the following flags forwards both get and set, so assigning
    /// one writes directly into the base's state.
    /// </summary>
    public bool IsReady => AtkUnitBase.IsReady;

    public bool DisableUserClose
    {
        get => AtkUnitBase.DisableUserClose;
        set => AtkUnitBase.DisableUserClose = value;
    }

    public bool DisableAddonConfig
    {
        get => AtkUnitBase.DisableAddonConfig;
        set => AtkUnitBase.DisableAddonConfig = value;
    }

    public bool EnableTextNodePopulation
    {
        get => AtkUnitBase.EnableTextNodePopulation;
        set => AtkUnitBase.EnableTextNodePopulation = value;
    }

    public bool EnableFilter
    {
        get => AtkUnitBase.EnableFilter;
        set => AtkUnitBase.EnableFilter = value;
    }

    public bool DisableUserScaling
    {
        get => AtkUnitBase.DisableUserScaling;
        set => AtkUnitBase.DisableUserScaling = value;
    }

    public uint DepthLayer
    {
        get => AtkUnitBase.DepthLayer;
        set => AtkUnitBase.DepthLayer = value;
    }

    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    public AtkUnitBaseVisibilityState VisibilityState
    {
        get => AtkUnitBase.VisibilityState;
        set => AtkUnitBase.VisibilityState = value;
    }

    public AtkUnitBaseVisibilityState AppliedVisibilityState
    {
        get => AtkUnitBase.AppliedVisibilityState;
        set => AtkUnitBase.AppliedVisibilityState = value;
    }

    public AtkUnitBaseLoadState LoadState
    {
        get => AtkUnitBase.LoadState;
        set => AtkUnitBase.LoadState = value;
    }

    public bool DisableFocusability
    {
        get => AtkUnitBase.DisableFocusability;
        set => AtkUnitBase.DisableFocusability = value;
    }

    public bool DisableFocusOnShow
    {
        get => AtkUnitBase.DisableFocusOnShow;
        set => AtkUnitBase.DisableFocusOnShow = value;
    }

    public bool WasLoadUldByNameCalled
    {
        get => AtkUnitBase.WasLoadUldByNameCalled;
        set => AtkUnitBase.WasLoadUldByNameCalled = value;
    }

    public bool DisableHideTransition
    {
        get => AtkUnitBase.DisableHideTransition;
        set => AtkUnitBase.DisableHideTransition = value;
    }

    public bool DisableShowHideSoundEffects
    {
        get => AtkUnitBase.DisableShowHideSoundEffects;
        set => AtkUnitBase.DisableShowHideSoundEffects = value;
    }

    public bool EnableTitleBarContextMenu
    {
        get => AtkUnitBase.EnableTitleBarContextMenu;
        set => AtkUnitBase.EnableTitleBarContextMenu = value;
    }

    public bool DisableShowOnOpen
    {
        get => AtkUnitBase.DisableShowOnOpen;
        set => AtkUnitBase.DisableShowOnOpen = value;
    }

    /// <summary>
    /// Encodes the name as UTF-8 with a trailing zero and passes its address on. For example, "Abc"
    /// gives a byte count of 3, which is under 512, so a 512-byte stack buffer is used: bytes 0 to
    /// 2 hold the text and byte 3 is set to 0. A 600-byte name instead gets a heap array of 601
    /// bytes, where the extra byte leaves room for the zero.
    /// </summary>
    public unsafe bool LoadUldByName(string name, byte a3 = 0, uint a4 = 6)
    {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameSpan = nameByteCount < 512 ? stackalloc byte[512] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name, nameSpan);
        nameSpan[nameByteCount] = 0;
        // Pinning keeps a heap-allocated buffer from being moved by the garbage collector while
        // the native call uses the pointer.
        fixed (byte* nameBytes = &nameSpan.GetPinnableReference())
        {
            return LoadUldByName(nameBytes, a3, a4);
        }
    }

    /// <summary>
    /// Pins the caller's bytes and passes them on as they are, adding no terminating zero of its
    /// own. For an empty span, GetPinnableReference returns a null reference, so a null pointer is
    /// passed.
    /// </summary>
    public unsafe bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* nameBytes = &name.GetPinnableReference())
        {
            return LoadUldByName(nameBytes, a3, a4);
        }
    }

    /// <summary>
    /// Follows the same encode, terminate, pin and forward steps as the string overload of
    /// LoadUldByName; the out pointers are passed through untouched.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, string name, bool isInitialLoad)
    {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameSpan = nameByteCount < 512 ? stackalloc byte[512] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name, nameSpan);
        nameSpan[nameByteCount] = 0;
        fixed (byte* nameBytes = &nameSpan.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, nameBytes, isInitialLoad);
        }
    }

    /// <summary>
    /// Like the other byte-span overloads, it does not append a zero terminator.
    /// </summary>
    public unsafe bool LoadAddonConfig(short* outWidth, short* outHeight, ReadOnlySpan<byte> name, bool isInitialLoad)
    {
        fixed (byte* nameBytes = &name.GetPinnableReference())
        {
            return LoadAddonConfig(outWidth, outHeight, nameBytes, isInitialLoad);
        }
    }

    /// <summary>
    /// Uses the same 512-byte threshold as the other string overloads: names of 511 bytes or fewer
    /// go on the stack, and longer ones go on the heap.
    /// </summary>
    public unsafe void SaveAddonConfig(string name, bool a2, bool a3)
    {
        var nameByteCount = Encoding.UTF8.GetByteCount(name);
        Span<byte> nameSpan = nameByteCount < 512 ? stackalloc byte[512] : new byte[nameByteCount + 1];
        Encoding.UTF8.GetBytes(name, nameSpan);
        nameSpan[nameByteCount] = 0;
        fixed (byte* nameBytes = &nameSpan.GetPinnableReference())
        {
            SaveAddonConfig(nameBytes, a2, a3);
        }
    }

    /// <summary>
    /// Forwards the pinned address of the caller's bytes, with a2 and a3 unchanged.
    /// </summary>
    public unsafe void SaveAddonConfig(ReadOnlySpan<byte> name, bool a2, bool a3)
    {
        fixed (byte* nameBytes = &name.GetPinnableReference())
        {
            SaveAddonConfig(nameBytes, a2, a3);
        }
    }

    /// <summary>
    /// A 32-byte window over the base's name field; writing into it edits the name in place.
    /// </summary>
    public Span<byte> Name => new(Unsafe.AsPointer(ref AtkUnitBase._name), 32);


    public unsafe string NameString
    {
        // Scans from the first byte of the name up to the first zero byte, then decodes those
        // bytes as UTF-8.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            int byteCount = Encoding.UTF8.GetByteCount(value);
            // At most 31 bytes are allowed so one byte is left for the terminator; a 31-byte name
            // is accepted and a 32-byte name throws.
            if (byteCount > 32 - 1)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            Span<byte> nativeBuffer = Name;
            // Zeroing first clears out bytes left over from an earlier, longer name, and it also
            // leaves every byte after the new text as a terminator.
            nativeBuffer.Clear();
            Encoding.UTF8.GetBytes(value, nativeBuffer);
            // Forces the final byte to zero, so the buffer always ends in a terminator whatever
            // was written.
            nativeBuffer[31] = 0;
        }
    }


    /// <summary>
    /// Two node pointers over the base's field; a span element holds a pointer, so changing an
    /// element changes which node is stored there.
    /// </summary>
    public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => new(Unsafe.AsPointer(ref AtkUnitBase._additionalMoveableNodes), 2);


    /// <summary>
    /// Like AdditionalMoveableNodes, this spans two pointer slots in the base.
    /// </summary>
    public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => new(Unsafe.AsPointer(ref AtkUnitBase._additionalFocusableNodes), 2);


    /// <summary>
    /// Five OperationGuide entries viewed in place in the base's memory, so changes made through
    /// the span are made to the window itself.
    /// </summary>
    public Span<OperationGuide> OperationGuides => new(Unsafe.AsPointer(ref AtkUnitBase._operationGuides), 5);
}
