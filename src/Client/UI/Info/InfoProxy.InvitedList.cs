using System;
using System.Runtime.InteropServices;
using System.Text;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Info;

[GenerateInterop(true)]
[StructLayout(LayoutKind.Explicit, Size = 0x28)]
public partial struct InfoProxyInvitedList {
    [FieldOffset(0x0)] public unsafe InfoProxyInvitedListVirtualTable* VirtualTable;

    /// <summary>
    /// Responds to a party chat invitation.
    /// </summary>
    /// <param name="inviterName">The name of the inviter, zero-terminated UTF-8.</param>
    /// <param name="accept">Whether to accept the invitation or not.</param>
    /// <returns>True if response was successful.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public unsafe bool RespondToInvitation(CStringPointer inviterName, bool accept) => VirtualTable->RespondToInvitation((InfoProxyInvitedList*)Unsafe.AsPointer(ref this), inviterName, accept);

    /// <summary>
    /// Responds to a party chat invitation.
    /// </summary>
    /// <param name="inviterName">The name of the inviter.</param>
    /// <param name="accept">Whether to accept the invitation or not.</param>
    /// <returns>True if response was successful.</returns>
    public unsafe bool RespondToInvitation(string inviterName, bool accept) {
        var inviterNameBytes = Encoding.UTF8.GetByteCount(inviterName);

        // Names up to 511 bytes use a 512-byte stack buffer, which leaves one byte for the
        // terminator; longer names get a heap array sized to the byte count plus one.
        Span<byte> inviterNameSpan = inviterNameBytes <= 511 ? stackalloc byte[512] : new byte[inviterNameBytes + 1];

        Encoding.UTF8.GetBytes(inviterName.AsSpan(), inviterNameSpan);

        // The encoded bytes are followed by a zero so the pointer overload sees where the name
        // ends.
        inviterNameSpan[inviterNameBytes] = 0;
        fixed (byte* p = &inviterNameSpan.GetPinnableReference()) {
            return RespondToInvitation(p, accept);
        }
    }

    /// <summary>
    /// Responds to a party chat invitation.
    /// </summary>
    /// <param name="inviterName">The name of the inviter.</param>
    /// <param name="accept">Whether to accept the invitation or not.</param>
    /// <returns>True if response was successful.</returns>
    public unsafe bool RespondToInvitation(ReadOnlySpan<byte> inviterName, bool accept) {
        // The span is pinned and passed as-is, and no terminator is appended here.
        fixed (byte* p = &inviterName.GetPinnableReference())
            return RespondToInvitation(p, accept);
    }
}

/// <summary>The game's virtual table of InfoProxyInvitedList; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct InfoProxyInvitedListVirtualTable {
    [FieldOffset(0x0)] public delegate* unmanaged<InfoProxyInvitedList*, CStringPointer, bool, bool> RespondToInvitation;
}
