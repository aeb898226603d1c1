/*
 * Declares the layout of another native UI window as a 0xC00 (3072-byte) explicit-layout struct
 * whose only named field is the AtkUnitBase at offset 0. The remaining bytes count toward the size
 * but have no fields here. Every forwarding member calls the corresponding member on the embedded
 * base, so the struct has to be reached by pointer or ref for those calls to affect the native
 * object. The Name and OperationGuides spans and the NameString property expose buffers that live
 * inside that base.
 */
using System.Text;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0xC00)]
[Addon("GatheringMasterpiece")]
public unsafe partial struct AddonGatheringMasterpiece {
    /// <summary>
    /// Sharing offset 0 with the struct start lets a pointer to this window be treated as an
    /// AtkUnitBase pointer. Since no other fields are declared, only the 0xC00 size reserves the
    /// bytes that follow the base.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;
    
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
        // Pins the caller's bytes for the duration of the native call. An empty span yields a null
        // pointer, because GetPinnableReference returns a null reference in that case.
        fixed (byte* nameBytePtr = &name.GetPinnableReference()) {
            // Hands the pinned address to the pointer overload and returns its result. The address
            // stops being pinned as soon as this block exits.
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
        // Getter and setter both pass through to the embedded base, so there is no separate copy
        // of the visibility state in this struct.
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.IsReady"/>
    public bool IsReady => AtkUnitBase.IsReady;
    
    /// <inheritdoc cref="BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.AtkUnitBase.AtkValuesSpan"/>
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef ties the returned span to this struct's storage, so edits change the native name
    /// bytes directly. This includes bytes past the current terminator, which NameString does not
    /// show.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name
        => AtkUnitBase._name;
    
    public string NameString {
        // Stops at the first zero byte, then decodes the bytes before it as UTF-8.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // Rejects anything over 31 UTF-8 bytes so the terminator still fits. A 10-character
            // ASCII name (10 bytes) passes, while 11 three-byte characters (33 bytes) throw before
            // the buffer is touched.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // The returned count is where the text ends, and it is used next as the terminator's
            // position.
            int byteCount = Encoding.UTF8.GetBytes(MemoryExtensions.AsSpan(value), AtkUnitBase._name);
            // Writing the zero at byteCount is what makes the getter stop here. Older bytes beyond
            // it are left as they were.
            AtkUnitBase._name[byteCount] = 0;
        }
    }

    /// <summary>
    /// Gives span access to the base's operation guides, with writes going straight into the native
    /// object.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides
        => AtkUnitBase._operationGuides;
}
