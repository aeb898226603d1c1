/*
 * Maps the game's base window onto fixed offsets and wraps its game functions. Each instance
 * method reads a slot from VirtualTable and calls it with the window's own address, so the window
 * must be used in place through a pointer; the one static function instead calls the address held
 * in Addresses. Flags is shared by the boolean properties, each reading or writing one bit through
 * GetFlag and SetFlag. The fixed arrays are exposed as spans over the struct's own bytes, and
 * NameString reads and writes the name buffer as zero-terminated UTF-8.
 */
using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The base window: every addon holds it at offset 0 and forwards to it. Its game functions are
/// reached through the window's virtual table, which the game fills.
/// </summary>
[GenerateInterop(true)]
[StructLayout(LayoutKind.Explicit, Size = 0x238)]
public unsafe partial struct AtkUnitBase
{
    /// <summary>
    /// Read anew on every wrapper call below, so each call goes through whatever table this field
    /// holds at that moment.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBaseVirtualTable* VirtualTable;
    /// <summary>
    /// Thirty-two bytes at 0x8 through 0x27, ending exactly where AtkValues starts.
    /// </summary>
    [FieldOffset(0x8), FixedSizeArray] internal FixedSizeArray32<byte> _name;
    /// <summary>
    /// Paired with AtkValuesCount: AtkValuesSpan builds its span from this pointer and that count,
    /// and treats a null pointer as no values whatever the count says.
    /// </summary>
    [FieldOffset(0x28)] public AtkValue* AtkValues;
    [FieldOffset(0x30)] public ushort AtkValuesCount;
    [FieldOffset(0x34)] public uint DepthLayer;
    [FieldOffset(0x38)] public AtkUnitBaseVisibilityState VisibilityState;
    [FieldOffset(0x39)] public AtkUnitBaseVisibilityState AppliedVisibilityState;
    [FieldOffset(0x3A)] public AtkUnitBaseLoadState LoadState;
    /// <summary>
    /// The window's flags, one bit each; see the properties below.
    /// </summary>
    [FieldOffset(0x3C)] public uint Flags;
    /// <summary>
    /// Five entries of 0x10 bytes fill 0x40 through 0x8F, so the moveable nodes start at 0x90.
    /// </summary>
    [FieldOffset(0x40), FixedSizeArray] internal FixedSizeArray5<OperationGuide> _operationGuides;
    /// <summary>
    /// Two node pointers each, eight bytes apart: moveable nodes at 0x90 and 0x98, focusable nodes
    /// at 0xA0 and 0xA8.
    /// </summary>
    [FieldOffset(0x90), FixedSizeArray] internal FixedSizeArray2<Pointer<AtkResNode>> _additionalMoveableNodes;
    [FieldOffset(0xA0), FixedSizeArray] internal FixedSizeArray2<Pointer<AtkResNode>> _additionalFocusableNodes;

    /// <summary>
    /// The span covers all 32 bytes, including any left after the terminator; writing through it
    /// directly can remove the zero that the NameString getter stops at.
    /// </summary>
    [UnscopedRef] public Span<byte> Name => _name;
    [UnscopedRef] public Span<OperationGuide> OperationGuides => _operationGuides;
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalMoveableNodes => _additionalMoveableNodes;
    [UnscopedRef] public Span<Pointer<AtkResNode>> AdditionalFocusableNodes => _additionalFocusableNodes;

    /// <summary>
    /// The name, up to its first zero byte. Setting it takes at most 31 UTF-8 bytes and ends the
    /// name at the written length.
    /// </summary>
    public string NameString
    {
        // Scans from the first byte to the first zero and decodes only those bytes, so a name
        // whose first byte is zero reads as an empty string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref _name[0])));
        set
        {
            // The limit counts UTF-8 bytes, not characters, and stays one below the buffer to
            // leave room for the terminator: with Name.Length 32, a 31-byte value passes and a
            // 32-byte one goes to ThrowStringSizeTooLarge.
            if (Encoding.UTF8.GetByteCount(value) >= Name.Length)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), Name.Length);
            // GetBytes returns the count it wrote, which is also the index of the first free byte,
            // so a 5-byte value puts its zero at _name[5]; bytes past that zero keep their old
            // contents.
            _name[Encoding.UTF8.GetBytes(value, _name)] = 0;
        }
    }

    /// <summary>
    /// The values the window was opened with; empty when it holds none.
    /// </summary>
    public Span<AtkValue> AtkValuesSpan => AtkValues != null ? new Span<AtkValue>(AtkValues, AtkValuesCount) : default;

    /// <summary>
    /// Each property maps to bit n of Flags with mask 1 shifted left by n: IsVisible is bit 0
    /// (0x1), EnableFilter bit 5 (0x20), DisableShowOnOpen bit 13 (0x2000); bits 14 to 31 have no
    /// property here.
    /// </summary>
    public bool IsVisible { get => GetFlag(0); set => SetFlag(0, value); }
    /// <summary>
    /// No setter, so bit 1 changes only by writing Flags directly.
    /// </summary>
    public bool IsReady => GetFlag(1);
    public bool DisableUserClose { get => GetFlag(2); set => SetFlag(2, value); }
    public bool DisableAddonConfig { get => GetFlag(3); set => SetFlag(3, value); }
    public bool EnableTextNodePopulation { get => GetFlag(4); set => SetFlag(4, value); }
    public bool EnableFilter { get => GetFlag(5); set => SetFlag(5, value); }
    public bool DisableUserScaling { get => GetFlag(6); set => SetFlag(6, value); }
    public bool DisableFocusability { get => GetFlag(7); set => SetFlag(7, value); }
    public bool DisableFocusOnShow { get => GetFlag(8); set => SetFlag(8, value); }
    public bool WasLoadUldByNameCalled { get => GetFlag(9); set => SetFlag(9, value); }
    public bool DisableHideTransition { get => GetFlag(10); set => SetFlag(10, value); }
    public bool DisableShowHideSoundEffects { get => GetFlag(11); set => SetFlag(11, value); }
    public bool EnableTitleBarContextMenu { get => GetFlag(12); set => SetFlag(12, value); }
    public bool DisableShowOnOpen { get => GetFlag(13); set => SetFlag(13, value); }

    /// <summary>
    /// Tests one bit: for bit 4 the mask is 0x10, so Flags 0x13 gives true and Flags 0x03 gives
    /// false.
    /// </summary>
    private readonly bool GetFlag(int bit) => (Flags & (1u << bit)) != 0;
    /// <summary>
    /// Changes only the named bit: Flags 0x5 with bit 2 cleared becomes 0x1, and with bit 1 set
    /// becomes 0x7. A uint shift count is taken modulo 32, so bit 32 would act on bit 0.
    /// </summary>
    private void SetFlag(int bit, bool value) => Flags = value ? Flags | (1u << bit) : Flags & ~(1u << bit);

    /// <summary>
    /// The address handed to every slot as its first argument; it is only meaningful when the
    /// method runs on the window in place, since on a copy the game would receive the copy's
    /// address.
    /// </summary>
    private AtkUnitBase* This => (AtkUnitBase*)Unsafe.AsPointer(ref this);

    /// <summary>
    /// Gets the scale for all addons (relative to default 720p).
    /// </summary>
    [MemberFunction("E8 ?? ?? ?? ?? 0F 28 F8 F3 0F 59 7B ??")]
    public static partial float GetGlobalUIScale();

    /// <summary>
    /// Every instance wrapper below follows one shape: load a slot from VirtualTable, call it with
    /// This and then the caller's arguments in order, and return the slot's result unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => VirtualTable->Destructor(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => VirtualTable->GetScale(This);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => VirtualTable->SetSize(This, width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => VirtualTable->GetScaledWidth(This, getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => VirtualTable->GetScaledHeight(This, getScaledHeight);

    /// <summary>
    /// The typed getters that follow only cast this result and check nothing, so the caller must
    /// know the node's kind; a null result stays null after the cast.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => VirtualTable->GetNodeById(This, nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkTextNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => (AtkTextNode*)GetNodeById(nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkImageNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => (AtkImageNode*)GetNodeById(nodeId);

    /// <summary>
    /// Gets an AtkResNode cast as an AtkComponentNode by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => (AtkComponentNode*)GetNodeById(nodeId);

    /// <summary>
    /// Gets an AtkResNode's Component as an AtkComponentBase by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => VirtualTable->GetComponentByNodeId(This, nodeId);

    /// <summary>
    /// Gets the node's component cast as an AtkComponentButton by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetComponentButtonById(uint nodeId) => (AtkComponentButton*)GetComponentByNodeId(nodeId);

    /// <summary>
    /// Gets the node's component cast as an AtkComponentList by Node ID.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => (AtkComponentList*)GetComponentByNodeId(nodeId);

    /// <summary>
    /// values must point at valueCount consecutive AtkValue entries for the call; close defaults to
    /// false.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallback(uint valueCount, AtkValue* values, bool close = false) => VirtualTable->FireCallback(This, valueCount, values, close);

    /// <summary>
    /// A single-integer shortcut for FireCallback.
    /// </summary>
    public bool FireCallbackInt(int callbackValue)
    {
        // Lives on this method's stack, so the pointer handed on below is valid only during the
        // call; Type is set to ValueType.Int to match the Int field being filled.
        var value = new AtkValue { Type = ValueType.Int, Int = callbackValue };
        // Count 1 matches the single value, and close keeps its default of false.
        return FireCallback(1, &value);
    }

    /// <summary>
    /// Unlike FireCallback, the result storage comes before the count and values, matching the
    /// slot's parameter order; the returned pointer is whatever the slot returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkValue* FireCallbackWithResult(AtkValue* returnValue, uint valueCount, AtkValue* values) => VirtualTable->FireCallbackWithResult(This, returnValue, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => VirtualTable->UpdateCollisionNodeList(This, clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool setCursorFocusNode = false, uint focusParam = 0) => VirtualTable->SetFocusNode(This, node, setCursorFocusNode, focusParam);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComponentFocusNode(AtkComponentBase* component) => VirtualTable->SetComponentFocusNode(This, component);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => VirtualTable->SubscribeAtkArrayData(This, arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => VirtualTable->UnsubscribeAtkArrayData(This, arrayType, arrayIndex, clean);

    /// <summary>
    /// a3 and a4 default to 0 and 6 and are forwarded unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(CStringPointer name, byte a3 = 0, uint a4 = 6) => VirtualTable->LoadUldByName(This, name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => VirtualTable->SetOpenTransition(This, duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => VirtualTable->SetCloseTransition(This, duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => VirtualTable->SetAtkValues(This, valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => VirtualTable->MoveDelta(This, xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => VirtualTable->ContainsNode(This, node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuide(OperationGuide* operationGuide) => VirtualTable->SetOperationGuide(This, operationGuide);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetOperationGuideEx(uint addonTransientId, OperationGuidePoint relativePoint, int index, OperationGuidePoint point, short offsetX, short offsetY) => VirtualTable->SetOperationGuideEx(This, addonTransientId, relativePoint, index, point, offsetX, offsetY);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ClearOperationGuide(int index) => VirtualTable->ClearOperationGuide(This, index);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadAddonConfig(short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad) => VirtualTable->LoadAddonConfig(This, outWidth, outHeight, name, isInitialLoad);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SaveAddonConfig(CStringPointer name, bool a2, bool a3) => VirtualTable->SaveAddonConfig(This, name, a2, a3);

    /// <summary>
    /// Holds the lookup entry for GetGlobalUIScale, the struct's only static game function.
    /// </summary>
    public static class Addresses
    {
        /// <summary>
        /// The pattern string matches the MemberFunction attribute on GetGlobalUIScale; the other
        /// arguments are passed as they stand.
        /// </summary>
        public static readonly Address GetGlobalUIScale = new("BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetGlobalUIScale", "E8 ?? ?? ?? ?? 0F 28 F8 F3 0F 59 7B ??", [1], [17881558813148971240, 2069434355], [18446742974197924095, 4294967295], 0);
    }

    /// <summary>
    /// Takes no window and calls the address in Addresses.GetGlobalUIScale.Value directly, so that
    /// value must hold a resolved address before the first call.
    /// </summary>
    public static partial float GetGlobalUIScale() => ((delegate* unmanaged<float>)Addresses.GetGlobalUIScale.Value)();
}

/// <summary>
/// The game's virtual table of AtkUnitBase; the game fills the slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0xC8)]
public unsafe struct AtkUnitBaseVirtualTable
{
    /// <summary>
    /// Slots sit eight bytes apart in declaration order; the 25 slots end at 0xC8, the struct's
    /// Size, so another slot means raising Size too.
    /// </summary>
    [FieldOffset(0x0)] public delegate* unmanaged<AtkUnitBase*, void> Destructor;
    [FieldOffset(0x8)] public delegate* unmanaged<AtkUnitBase*, float> GetScale;
    [FieldOffset(0x10)] public delegate* unmanaged<AtkUnitBase*, ushort, ushort, void> SetSize;
    [FieldOffset(0x18)] public delegate* unmanaged<AtkUnitBase*, bool, float> GetScaledWidth;
    [FieldOffset(0x20)] public delegate* unmanaged<AtkUnitBase*, bool, float> GetScaledHeight;
    [FieldOffset(0x28)] public delegate* unmanaged<AtkUnitBase*, uint, AtkResNode*> GetNodeById;
    /// <summary>
    /// Returns the node's component rather than the node; GetComponentButtonById and
    /// GetComponentListById cast this result without checking its kind.
    /// </summary>
    [FieldOffset(0x30)] public delegate* unmanaged<AtkUnitBase*, uint, AtkComponentBase*> GetComponentByNodeId;
    [FieldOffset(0x38)] public delegate* unmanaged<AtkUnitBase*, uint, AtkValue*, bool, bool> FireCallback;
    [FieldOffset(0x40)] public delegate* unmanaged<AtkUnitBase*, AtkValue*, uint, AtkValue*, AtkValue*> FireCallbackWithResult;
    [FieldOffset(0x48)] public delegate* unmanaged<AtkUnitBase*, bool, void> UpdateCollisionNodeList;
    [FieldOffset(0x50)] public delegate* unmanaged<AtkUnitBase*, AtkResNode*, bool, uint, bool> SetFocusNode;
    [FieldOffset(0x58)] public delegate* unmanaged<AtkUnitBase*, AtkComponentBase*, void> SetComponentFocusNode;
    [FieldOffset(0x60)] public delegate* unmanaged<AtkUnitBase*, byte, byte, void> SubscribeAtkArrayData;
    [FieldOffset(0x68)] public delegate* unmanaged<AtkUnitBase*, byte, byte, bool, void> UnsubscribeAtkArrayData;
    [FieldOffset(0x70)] public delegate* unmanaged<AtkUnitBase*, CStringPointer, byte, uint, bool> LoadUldByName;
    [FieldOffset(0x78)] public delegate* unmanaged<AtkUnitBase*, float, short, short, float, void> SetOpenTransition;
    [FieldOffset(0x80)] public delegate* unmanaged<AtkUnitBase*, float, short, short, float, void> SetCloseTransition;
    [FieldOffset(0x88)] public delegate* unmanaged<AtkUnitBase*, uint, AtkValue*, bool> SetAtkValues;
    [FieldOffset(0x90)] public delegate* unmanaged<AtkUnitBase*, short*, short*, bool> MoveDelta;
    [FieldOffset(0x98)] public delegate* unmanaged<AtkUnitBase*, AtkResNode*, bool> ContainsNode;
    [FieldOffset(0xA0)] public delegate* unmanaged<AtkUnitBase*, OperationGuide*, bool> SetOperationGuide;
    /// <summary>
    /// Seven parameters in all: the window, a uint id, a point, an int index, a second point, then
    /// two short offsets.
    /// </summary>
    [FieldOffset(0xA8)] public delegate* unmanaged<AtkUnitBase*, uint, OperationGuidePoint, int, OperationGuidePoint, short, short, bool> SetOperationGuideEx;
    [FieldOffset(0xB0)] public delegate* unmanaged<AtkUnitBase*, int, bool> ClearOperationGuide;
    [FieldOffset(0xB8)] public delegate* unmanaged<AtkUnitBase*, short*, short*, CStringPointer, bool, bool> LoadAddonConfig;
    [FieldOffset(0xC0)] public delegate* unmanaged<AtkUnitBase*, CStringPointer, bool, bool, void> SaveAddonConfig;
}
