/*
 * Gives typed access to the game's CharacterClass window by overlaying its memory. The base window
 * struct sits at offset zero, and two 32-slot arrays follow it. Every instance member except the
 * two array views passes straight through to the embedded AtkUnitBase, so calls act on the memory
 * the game owns. StaticVirtualTablePointer reinterprets the address held by the StaticVirtualTable
 * entry, which the Addresses static constructor builds from a byte pattern.
 * AddonCharacterClassVirtualTable then lays the base window's table over the start of the table
 * that pointer reaches.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

// Client::UI::AddonCharacterClass
[Addon("CharacterClass")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x8A8)]
[VirtualTable("48 8D 05 ?? ?? ?? ?? 48 89 03 0F 57 C0 48 89 93 ?? ?? ?? ?? 48 8D 83 ?? ?? ?? ?? 48 89 93 ?? ?? ?? ?? 45 33 C0", 3)]
public unsafe partial struct AddonCharacterClass
{
    /// <summary>
    /// Because this field is at offset zero, a pointer to this struct is also a valid pointer to
    /// the window base. The forwarders below call through it, and inside a struct method that
    /// refers to the same memory, not a copy.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Recomputed on each access by casting the StaticVirtualTable address, which comes from the
    /// pattern built in Addresses below.
    /// </summary>
    public static AddonCharacterClassVirtualTable* StaticVirtualTablePointer => (AddonCharacterClassVirtualTable*)Addresses.StaticVirtualTable.Value;

    /// <summary>
    /// UnscopedRef lets the span point into this struct's own storage. It stays valid only as long
    /// as that memory does, and writes through it change the window's data in place.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<Pointer<AtkComponentButton>> ButtonNodes => _buttonNodes;

    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<ClassEntry> ClassEntries => _classEntries;

    /// <summary>
    /// The 32 button pointers start at 0x238 and take 0x100 bytes, 8 each, ending exactly at 0x338
    /// where the class entries begin. Moving either offset means redoing this arithmetic.
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray32<Pointer<AtkComponentButton>> _buttonNodes;
    [FieldOffset(0x338), FixedSizeArray] internal FixedSizeArray32<ClassEntry> _classEntries;

    /// <summary>
    /// One class of the window's list; the addon reads none of its fields.
    /// </summary>
    public struct ClassEntry;

    /// <summary>
    /// Each forwarder from here down only passes its arguments to the base method of the same name.
    /// The one exception is GetButtonNodeById, which calls GetComponentButtonById.
    /// AggressiveInlining keeps the wrapper from adding a call.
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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentButton* GetButtonNodeById(uint nodeId) => AtkUnitBase.GetComponentButtonById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentList* GetComponentListById(uint nodeId) => AtkUnitBase.GetComponentListById(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentBase* GetComponentByNodeId(uint nodeId) => AtkUnitBase.GetComponentByNodeId(nodeId);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public bool FireCallbackInt(int callbackValue) => AtkUnitBase.FireCallbackInt(callbackValue);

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

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AtkComponentNode* GetComponentNodeById(uint nodeId) => AtkUnitBase.GetComponentNodeById(nodeId);

    public uint DepthLayer => AtkUnitBase.DepthLayer;

    /// <summary>
    /// Both accessors go straight to the base, so setting this changes the base's flag with nothing
    /// done in between.
    /// </summary>
    public bool IsVisible
    {
        get => AtkUnitBase.IsVisible;
        set => AtkUnitBase.IsVisible = value;
    }

    public bool IsReady => AtkUnitBase.IsReady;

    public Span<AtkValue> AtkValuesSpan => AtkUnitBase.AtkValuesSpan;

    /// <summary>
    /// The span stays pinned only for the duration of the call. An empty span pins to a null
    /// pointer, and no terminator is added here.
    /// </summary>
    public bool LoadUldByName(ReadOnlySpan<byte> name, byte a3 = 0, uint a4 = 6)
    {
        fixed (byte* namePtr = &name.GetPinnableReference())
            return LoadUldByName(namePtr, a3, a4);
    }

    /// <summary>
    /// Exposes the base's whole name buffer, including any stale bytes after the terminator.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<byte> Name => AtkUnitBase._name;

    public string NameString
    {
        // Decodes the bytes up to the first zero as UTF-8, so anything after the terminator is
        // ignored.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref AtkUnitBase._name[0])));
        set
        {
            // The limit of 31 leaves room for the terminator within the 32 reported on failure.
            // The check counts UTF-8 bytes, not characters, so 16 two-byte characters (32 bytes)
            // are rejected.
            if (Encoding.UTF8.GetByteCount(value) > 31)
                ThrowHelper.ThrowStringSizeTooLarge(nameof(NameString), 32);

            // GetBytes returns the count it wrote, and that count becomes the terminator's index.
            // For example, "Abc" writes 3 bytes and sets index 3 to zero, while later bytes keep
            // their old values.
            AtkUnitBase._name[Encoding.UTF8.GetBytes(value.AsSpan(), AtkUnitBase._name)] = 0;
        }
    }

    /// <summary>
    /// Like Name, this is a span over the base's own storage rather than a copy.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.UnscopedRef]
    public Span<OperationGuide> OperationGuides => AtkUnitBase._operationGuides;

    public static partial class Addresses
    {
        /// <summary>
        /// Both entries are built once, in the static constructor. Each combines a full name, a
        /// pattern with ?? wildcards, and packed data that is passed on unread here.
        /// </summary>
        public static readonly Address SetTab;
        public static readonly Address StaticVirtualTable;

        static Addresses()
        {
            SetTab = new Address(
                "BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonCharacterClass.SetTab",
                "48 89 6C 24 ?? 48 89 74 24 ?? 57 48 83 EC 20 48 8B 81 ?? ?? ?? ?? 8B F2 ?? ?? ?? ?? ?? ?? ?? ??",
                new ushort[0],
                new ulong[] { 8397322145657293128ul, 5197414018584084516ul, 17477062778941374859ul, 0ul },
                new ulong[] { 18446742978492891135ul, 18446744073709486335ul, 18446462598732906495ul, 0ul },
                0);
            // The {3} matches the 3 in the VirtualTable attribute, so both descriptions of this
            // table must change together. The pattern is the attribute's pattern plus three
            // trailing wildcards.
            StaticVirtualTable = new Address(
                "BRAVOMEXClientStructs.BRAVOMEX.Client.UI.AddonCharacterClass.StaticVirtualTable",
                "48 8D 05 ?? ?? ?? ?? 48 89 03 0F 57 C0 48 89 93 ?? ?? ?? ?? 48 8D 83 ?? ?? ?? ?? 48 89 93 ?? ?? ?? ?? 45 33 C0 ?? ?? ??",
                new ushort[] { 3 },
                new ulong[] { 5188146770731175240ul, 10631108386316288905ul, 37028562326257664ul, 162217827762176ul, 825493880832ul },
                new ulong[] { 18374686479688400895ul, ulong.MaxValue, 72057589742960640ul, 281474959933440ul, 1099511562240ul },
                0);
        }
    }
}

/// <summary>
/// The game's virtual table of AddonCharacterClass; it begins with the window's table, whose slots the game fills.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct AddonCharacterClassVirtualTable
{
    /// <summary>
    /// At offset zero, so the addon's table pointer can also be read as the base window's table.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBaseVirtualTable AtkUnitBaseVirtualTable;
}
