/*
 * Gives the AddonRaceChocoboResult game window a typed layout of 0x2A8 bytes, with the common
 * window struct AtkUnitBase at offset 0. Every method hands its call to that base by treating this
 * struct's own address as an AtkUnitBase pointer. The properties read or write the base's fields
 * directly, and the name accessors convert its fixed byte buffer to and from UTF-8 strings. The
 * nested Addresses class builds the virtual-table address once in its static constructor.
 * StaticVirtualTablePointer casts that address to the table type declared at the end, which opens
 * with the base window's table.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x2A8)]
[VirtualTable("48 8D 05 ?? ?? ?? ?? 4C 89 83 ?? ?? ?? ?? 48 89 03", 3)]
public unsafe partial struct AddonRaceChocoboResult {
    /// <summary>
    /// Must stay at offset 0, because each forwarding method casts the address of the whole struct
    /// to AtkUnitBase*, and that cast only lands on this field because the field starts the struct.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Reinterprets the address held by Addresses.StaticVirtualTable as this type's table. The cast
    /// adds no check, so the value is used exactly as it was resolved.
    /// </summary>
    public static AddonRaceChocoboResultVirtualTable* StaticVirtualTablePointer
        => (AddonRaceChocoboResultVirtualTable*)Addresses.StaticVirtualTable.Value;

    /// <summary>
    /// Unsafe.AsPointer does not pin, so these forwards yield a correct pointer only when the
    /// struct is reached through memory that does not move, as when it is viewed over the game's
    /// own memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void Destructor()
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->Destructor();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScale()
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetSize(ushort width, ushort height)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetSize(width, height);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledWidth(bool getScaledWidth)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledWidth(getScaledWidth);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetScaledHeight(bool getScaledHeight)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetScaledHeight(getScaledHeight);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public float GetGlobalUIScale()
        => AtkUnitBase.GetGlobalUIScale();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkResNode* GetNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkTextNode* GetTextNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetTextNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkImageNode* GetImageNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetImageNodeById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallbackInt(callbackValue);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FireCallback(uint valueCount, AtkValue* values, bool close = false)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->FireCallback(valueCount, values, close);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UpdateCollisionNodeList(bool clearFocus)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UpdateCollisionNodeList(clearFocus);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetFocusNode(AtkResNode* node, bool a3 = false, uint a4 = 0)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetFocusNode(node, a3, a4);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SubscribeAtkArrayData(byte arrayType, byte arrayIndex)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SubscribeAtkArrayData(arrayType, arrayIndex);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void UnsubscribeAtkArrayData(byte arrayType, byte arrayIndex, bool clean = false)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->UnsubscribeAtkArrayData(arrayType, arrayIndex, clean);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool LoadUldByName(byte* name, byte a3 = 0, uint a4 = 6)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->LoadUldByName(name, a3, a4);

    /// <summary>
    /// fixed pins the span only for the length of this call, so the pointer must not be kept
    /// afterwards. An empty span pins to a null pointer, which is passed on unchanged.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6) {
        fixed (byte* namePtr = name) {
            return LoadUldByName(namePtr, a3, a4);
        }
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetOpenTransition(float duration, short offsetX, short offsetY, float scale)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetOpenTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetCloseTransition(float duration, short offsetX, short offsetY, float scale)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetCloseTransition(duration, offsetX, offsetY, scale);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool SetAtkValues(uint valueCount, AtkValue* values)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->SetAtkValues(valueCount, values);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool MoveDelta(short* xDelta, short* yDelta)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->MoveDelta(xDelta, yDelta);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool ContainsNode(AtkResNode* node)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->ContainsNode(node);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId)
        => ((AtkUnitBase*)Unsafe.AsPointer(ref this))->GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;
    /// <summary>
    /// The setter writes through to the embedded base field, so it changes the window's memory
    /// itself, not a copy.
    /// </summary>
    public bool IsVisible { get => AtkUnitBase.IsVisible; set => AtkUnitBase.IsVisible = value; }
    public bool IsReady => AtkUnitBase.IsReady;
    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// UnscopedRef lets the span point into this struct's fields, and the span stays valid only as
    /// long as the memory behind the struct does.
    /// </summary>
    [UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString {
        // Decodes the bytes from the start of the buffer up to the first zero byte, so a buffer
        // whose first byte is zero yields an empty string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set {
            // The limit is 31 encoded bytes so the terminator still fits, and 32 is the size
            // reported by the exception. The check counts bytes, not characters, so 16 characters
            // of 2 bytes each make 32 bytes and are refused.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge("NameString", 32);
            var written = Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name);
            // Ends the string right after the written bytes: "Abc" writes 3 bytes and then a zero
            // at index 3. Older bytes after the zero stay in place but are no longer read.
            AtkUnitBase._name[written] = 0;
        }
    }

    [UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

    public static partial class Addresses {
        public static readonly Address StaticVirtualTable;

        /// <summary>
        /// Runs once before Addresses is first used. The pattern repeats the one on the
        /// VirtualTable attribute with trailing wildcard bytes, and 3 matches that attribute's
        /// second argument. The two ulong arrays and the final 0 are passed through as given.
        /// </summary>
        static Addresses() {
            StaticVirtualTable = new Address(
                "BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonRaceChocoboResult.StaticVirtualTable",
                "48 8D 05 ?? ?? ?? ?? 4C 89 83 ?? ?? ?? ?? 48 89 03 ?? ?? ?? ?? ?? ?? ??",
                new ushort[] { 3 },
                new ulong[] { 5476377146882886984ul, 9892156581519328137ul, 3ul },
                new ulong[] { 18374686479688400895ul, 18446462598732906495ul, 255ul },
                0);
        }
    }
}

/// <summary>
/// The game's virtual table of AddonRaceChocoboResult; it begins with the window's table, whose slots the game fills.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct AddonRaceChocoboResultVirtualTable
{
    /// <summary>
    /// Placed at offset 0 so that a pointer to this table can also serve as a pointer to the base
    /// window table.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBaseVirtualTable AtkUnitBaseVirtualTable;
}
