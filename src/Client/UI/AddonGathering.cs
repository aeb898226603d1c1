/*
 * Mirrors the memory layout of a native UI window in an 856-byte explicit-layout struct. The
 * shared AtkUnitBase sits at offset 0, and three eight-slot arrays follow it at offsets 584, 648
 * and 680. Callers normally reach the struct through a pointer into native memory. They read and
 * write the arrays through span properties and use the forwarding members, each of which calls the
 * corresponding member on the embedded base so the call acts on that same object. NameString
 * converts between a .NET string and the base's null-terminated UTF-8 name buffer.
 */
using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 856)]
[Addon("Gathering")]
public unsafe partial struct AddonGathering {
    /// <summary>
    /// Placed at offset zero so a pointer to this struct can be reinterpreted as a pointer to
    /// AtkUnitBase and back. Struct instance members receive this by reference, so the forwarding
    /// calls reach the real native object only when this struct is accessed through a pointer or
    /// ref, not through a copy.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Eight checkbox component pointers of 8 bytes each, running from 584 to 584 + 8 × 8 = 648,
    /// which is exactly where the flags array begins.
    /// </summary>
    [FieldOffset(584)]
    public FixedSizeArray8<Pointer<AtkComponentCheckBox>> _gatheredItemComponentCheckbox;

    /// <summary>
    /// UnscopedRef lets the span point at this struct's own storage instead of a copy. Writes
    /// through it land directly in the native memory, and the span must not outlive the object it
    /// points into.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<AtkComponentCheckBox>> GatheredItemComponentCheckbox
        => _gatheredItemComponentCheckbox;

    /// <summary>
    /// Eight 4-byte values running from 648 to 680, so the IDs array follows with no gap.
    /// </summary>
    [FieldOffset(648)]
    public FixedSizeArray8<uint> _itemFlags;

    /// <summary>
    /// Same span pattern as the checkbox accessor. Indexes 0 to 7 are valid, and index 8 throws
    /// IndexOutOfRangeException instead of reading the IDs array beyond it.
    /// </summary>
    [UnscopedRef]
    public Span<uint> ItemFlags
        => _itemFlags;

    /// <summary>
    /// Ends at 680 + 8 × 4 = 712, which leaves bytes 712 to 855 of the 856-byte size with no named
    /// field in this struct.
    /// </summary>
    [FieldOffset(680)]
    public FixedSizeArray8<uint> _itemIds;

    /// <summary>
    /// Writes through this span change the item IDs stored in the native object itself.
    /// </summary>
    [UnscopedRef]
    public Span<uint> ItemIds
        => _itemIds;

    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.Destructor"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => AtkUnitBase.Destructor();
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => AtkUnitBase.GetScale();
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.SetSize"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => AtkUnitBase.SetSize(width, height);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetScaledWidth"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => AtkUnitBase.GetScaledWidth(getScaledWidth);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetScaledHeight"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => AtkUnitBase.GetScaledHeight(getScaledHeight);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetGlobalUIScale"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetTextNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetImageNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetComponentButtonById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetComponentListById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetComponentByNodeId"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.FireCallbackInt"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.FireCallback"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.UpdateCollisionNodeList"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.SetFocusNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.SubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.UnsubscribeAtkArrayData"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.LoadUldByName"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.LoadUldByName"/>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        // fixed pins the span's memory so the pointer stays valid for the native call. For an
        // empty span, GetPinnableReference returns a null reference, so a null pointer is passed
        // on.
        fixed (byte* nameBytePtr = &name.GetPinnableReference()) {
            // Returns the byte* overload's result unchanged. The pointer is only valid inside this
            // fixed block and must not be kept by the callee.
            return LoadUldByName(nameBytePtr, a3, a4);
        }
    }
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.SetOpenTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.SetCloseTransition"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.SetAtkValues"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => AtkUnitBase.SetAtkValues(valueCount, values);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.MoveDelta"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => AtkUnitBase.MoveDelta(xDelta, yDelta);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.ContainsNode"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => AtkUnitBase.ContainsNode(node);
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.GetComponentNodeById"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.DepthLayer"/>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.IsVisible"/>
    public bool IsVisible {
        // Both accessors go to the embedded base, so setting visibility here is the same as
        // setting it on AtkUnitBase directly.
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.IsReady"/>
    public bool IsReady => AtkUnitBase.IsReady;
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.AtkValuesSpan"/>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// Raw view of the base's name buffer, including any bytes after the terminator. NameString
    /// decodes the same bytes.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;
    
    public string NameString {
        // Decodes from the first byte up to, but not including, the first zero byte, so leftovers
        // after the terminator never appear in the result.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The limit counts UTF-8 bytes, not characters, and keeps one byte of the 32 passed to
            // the thrower for the terminator. For example, 31 ASCII characters fit, but 16
            // two-byte characters (32 bytes) are rejected. A null value makes GetByteCount throw
            // ArgumentNullException before anything is written.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // Encodes into the start of the buffer and returns the number of bytes written, which
            // is also the index where the terminator goes.
            int byteCount = Encoding.UTF8.GetBytes(MemoryExtensions.AsSpan(value), AtkUnitBase._name);
            // Terminates right after the new text, so "Gather" fills bytes 0 to 5 and puts a zero
            // at 6. Bytes left over from a longer previous name stay in the buffer but are hidden
            // from the getter.
            AtkUnitBase._name[byteCount] = 0;
        }
    }

    /// <summary>
    /// Span over the base's operation-guide array, with the same lifetime rule as the other
    /// UnscopedRef spans.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;
}
