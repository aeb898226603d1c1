/*
 * Gives typed access to the native "FishGuide2" window, which is 0xAB8 bytes, through an
 * AtkUnitBase placed at offset 0. Every member forwards to that base, and the region markers
 * record that it covers bytes 0x0 to 0x33F. No fields are declared past the base, so the remaining
 * bytes up to 0xAB8 are reserved but not named. Name and NameString share the base's 32-byte name
 * buffer, and the span-based LoadUldByName pins its bytes before calling the pointer overload.
 */
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// The explicit Size makes the struct 0xAB8 bytes even though only the base field is declared.
/// Pointer arithmetic and copies therefore span the whole native window.
/// </summary>
[Addon("FishGuide2")]
[StructLayout(LayoutKind.Explicit, Size = 0xAB8)]
public unsafe struct AddonFishGuide2 {
    #region AtkUnitBase (0x0 - 0x33F)
    /// <summary>
    /// These wrappers pass their arguments unchanged to the matching method on the base field at
    /// offset 0. Inlining keeps the extra call layer from costing anything measurable.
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
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Here the wrapper and its target share the name GetButtonNodeById.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetButtonNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    /// <summary>
    /// Returns the base's result typed as byte rather than bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public byte FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => AtkUnitBase.LoadUldByName(name, a3, a4);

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

    /// <summary>
    /// Each read of these properties reflects the base at that moment; none of them stores a copy.
    /// </summary>
    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Is this AtkUnitBase visible?
    /// </summary>
    public bool IsVisible {
        // Visibility lives only in the base, so reading or setting it here acts on AtkUnitBase.
        get => this.AtkUnitBase.IsVisible;
        set => this.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The span is pinned just while the pointer overload runs. Whatever it receives must not
    /// outlive this call.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* pointer = name) {
            return LoadUldByName(pointer, a3, a4);
        }
    }

    /// <summary>
    /// UnscopedRef allows a span over this struct's own field. Writes through it land directly in
    /// the base's 32-byte name buffer.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => MemoryMarshal.CreateSpan(ref Unsafe.As<FixedSizeArray32<byte>, byte>(ref AtkUnitBase._name), 32);

    public string NameString {
        // Decoding ends at the first zero byte, so only the text before the terminator is
        // returned.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref Name[0])));
        set {
            // A 31-byte cap leaves index 31 for the terminator. A value one byte longer throws and
            // leaves the old name intact.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                InteropGenerator.Runtime.ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            // The returned count doubles as the terminator's index. For example, writing "Fish"
            // returns 4, so the zero goes into Name[4].
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), Name);
            // Ends the new name so that leftover bytes from a longer earlier name are not read
            // back.
            Name[length] = 0;
        }
    }

    /// <summary>
    /// A writable five-element span over the base's operation-guide array, not a copy.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => MemoryMarshal.CreateSpan(ref Unsafe.As<FixedSizeArray5<OperationGuide>, OperationGuide>(ref AtkUnitBase._operationGuides), 5);

    #region UnitBase

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    #endregion
    #endregion

    /// <summary>
    /// The base sits at offset 0, so a pointer to this window can be reinterpreted as an
    /// AtkUnitBase pointer.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
}
