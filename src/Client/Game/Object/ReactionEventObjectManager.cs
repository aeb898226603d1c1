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
    /// Both this array and the span have exactly 100 slots, whatever number of them currently hold
    /// objects.
    /// </summary>
    [FieldOffset(0x160)] public FixedSizeArray100<Pointer<ReactionEventObject>> _reactionEventObjects;

    [UnscopedRef]
    public Span<Pointer<ReactionEventObject>> ReactionEventObjects => _reactionEventObjects;
}
