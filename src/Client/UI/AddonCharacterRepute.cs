/*
 * Gives typed access to a UI window stored as a 0x2C0-byte block whose first bytes are an
 * AtkUnitBase, so a pointer to it can also be read as an AtkUnitBase pointer. Nearly every member
 * is a one-line pass-through to that embedded base. Each pass-through runs on the field in place,
 * so it acts on the memory this struct occupies and not on a copy. Only two members add logic. The
 * span overload of LoadUldByName pins its bytes and hands the address to the pointer overload.
 * NameString converts between a C# string and the null-terminated name bytes held in the base.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("CharacterRepute")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x02C0)]
public unsafe partial struct AddonCharacterRepute
{
    /// <summary>
    /// Sits at offset zero, so the base shares its start address with this struct; every forwarding
    /// member below reads or changes this field.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor() => this.AtkUnitBase.Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale() => this.AtkUnitBase.GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height) => this.AtkUnitBase.SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth) => this.AtkUnitBase.GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight) => this.AtkUnitBase.GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale() => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId) => this.AtkUnitBase.GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId) => this.AtkUnitBase.GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId) => this.AtkUnitBase.GetImageNodeById(nodeId);

    /// <summary>
    /// Despite the name, this forwards to the base's GetComponentButtonById, not to a node lookup.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => this.AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => this.AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => this.AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => this.AtkUnitBase.FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false) => this.AtkUnitBase.FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus) => this.AtkUnitBase.UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0) => this.AtkUnitBase.SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex) => this.AtkUnitBase.SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false) => this.AtkUnitBase.UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    /// <summary>
    /// The pointer carries no length; the span overload below pins managed bytes and ends up here.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6) => this.AtkUnitBase.LoadUldByName(name, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale) => this.AtkUnitBase.SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale) => this.AtkUnitBase.SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values) => this.AtkUnitBase.SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta) => this.AtkUnitBase.MoveDelta(xDelta, yDelta);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node) => this.AtkUnitBase.ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => this.AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => this.AtkUnitBase.DepthLayer;

    /// <summary>
    /// Both accessors go straight to the base, so setting visibility here is the same as setting it
    /// on AtkUnitBase.
    /// </summary>
    public bool IsVisible
    {
        get => this.AtkUnitBase.IsVisible;
        set => this.AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => this.AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => this.AtkUnitBase.AtkValuesSpan;

    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        // fixed pins the span only for the duration of the block. For an empty span namePtr is
        // null. The span's length is not passed on, so the callee sees only the start address.
        fixed (byte* namePtr = name)
        {
            // The pinned address is valid only inside the fixed block, so the call has to stay
            // here.
            return this.LoadUldByName(namePtr, a3, a4);
        }
    }

    // Gets all bytes of the name.
    [UnscopedRef]
    public Span<byte> Name => this.AtkUnitBase.Name;

    // Gets or sets the name as a C# string. The value is UTF8 encoded.
    // When setting this value, if the string does not fit the 32 byte buffer with its null terminator, an exception is thrown.
    public string NameString
    {
        // Since we know that _name is always 32 chars, don't bounds check.
        // Skip an unnecessary bounds check by using _name as a pointer.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref this.AtkUnitBase._name[0])));
        set
        {
            // Counting bytes before writing keeps room for the terminator: a 31-byte string passes
            // with its zero at index 31, while 32 bytes goes to ThrowStringSizeTooLarge before the
            // buffer is touched.
            if (Encoding.UTF8.GetByteCount(value) > 31) ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);
            // GetBytes returns how many bytes it wrote, which is also the index just past the
            // text. For "Hi", two bytes are written and then zero goes to index 2. Bytes after the
            // terminator keep their old values.
            this.AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), this.Name)] = 0;
        }
    }

    /// <summary>
    /// UnscopedRef lets this property return a span that refers into the struct's own memory, which
    /// a struct member otherwise may not do.
    /// </summary>
    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => this.AtkUnitBase.OperationGuides;
}
