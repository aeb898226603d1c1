/*
 * Gives access to the single stand object manager through Instance(), which casts the address
 * resolved from the signature in Addresses. The manager's memory is read as a table of 120
 * CharacterEntry records starting at offset 0, and a separate table of 20 EventObject pointers
 * starting at 0x7D0. The Characters and EventObjects spans expose both tables in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x840)]
public unsafe partial struct StandObjectManager
{
    [StaticAddress("48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 48 8B F8 48 85 C0 74 11", 3)]
    public static partial StandObjectManager* Instance();

    public static partial StandObjectManager* Instance() => (StandObjectManager*)Addresses.Instance.Value;

    public static class Addresses
    {
        /// <summary>
        /// Resolved from the signature with the operand read at offset 3, and read by Instance() to
        /// form the pointer.
        /// </summary>
        public static readonly Address Instance = new("BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object.StandObjectManager.Instance", "48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 48 8B F8 48 85 C0 74 11", [3], [16717361816800169288, 5258105706308960256, 292864133], [18374686479688400895, 18446744069414584320, 4294967295], 0);
    }

    /// <summary>
    /// One character's record: a 160-byte region at 0x0 declared as 8 * 20 bytes, followed by an
    /// int at 0xB0 and a signed byte at 0xB4.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct CharacterEntry
    {
        [FieldOffset(0x0000)] public fixed byte eventObjects[8 * 20];
        [FieldOffset(0x00B0)] public int charaid;
        [FieldOffset(0x00B4)] public sbyte lightStatus;
    }

    /// <summary>
    /// Indexed through the Characters span rather than directly.
    /// </summary>
    [FieldOffset(0x0000)] public FixedSizeArray120<CharacterEntry> _characters;

    [FieldOffset(0x07D0)] public FixedSizeArray20<Pointer<EventObject>> _eventObjects;

    [UnscopedRef]
    public Span<CharacterEntry> Characters => _characters;

    /// <summary>
    /// Spans the pointer table in the struct's own memory, so writes through the span change the
    /// manager itself.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<EventObject>> EventObjects => _eventObjects;
}
