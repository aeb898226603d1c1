/*
 * Gives access to the single reaction event object manager. Instance() casts the address resolved
 * by Addresses.Instance from its byte signature, with the operand read at offset 3. The manager
 * holds a fixed table of 100 pointer slots starting at 0x8, and ReactionEventObjects exposes that
 * table in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using InteropGenerator.Runtime.Attributes;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x328)]
public unsafe partial struct ReactionEventObjectManager
{
    [StaticAddress("48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 33 C9", 3)]
    public static partial ReactionEventObjectManager* Instance();

    /// <summary>
    /// Reads the lazily resolved Address value and reinterprets it as a pointer to this struct.
    /// </summary>
    public static partial ReactionEventObjectManager* Instance() => (ReactionEventObjectManager*)Addresses.Instance.Value;

    public static class Addresses
    {
        public static readonly Address Instance = new("BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object.ReactionEventObjectManager.Instance", "48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 48 8D 0D ?? ?? ?? ?? E8 ?? ?? ?? ?? 33 C9", [3], [16717361816800169288, 3814515074400256, 3892314112, 16717361816800169288, 221220880515072], [18374686479688400895, 72057589742960640, 4278190080, 18374686479688400895, 281470681743360], 0);
    }

    /// <summary>
    /// 100 pointer slots. The ReactionEventObjects span is the intended way to index them.
    /// </summary>
    [FieldOffset(0x8)] public FixedSizeArray100<Pointer<ReactionEventObject>> _reactionEventObjects;

    /// <summary>
    /// Spans the table in the struct's own memory, and UnscopedRef ties the span's lifetime to this
    /// instance.
    /// </summary>
    [UnscopedRef]
    public Span<Pointer<ReactionEventObject>> ReactionEventObjects => _reactionEventObjects;
}
