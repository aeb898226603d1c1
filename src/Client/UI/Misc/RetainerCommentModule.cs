/*
 * Gives typed access to the game's retainer-comment block: a UserFileEvent whose first
 * pointer-sized slot is also read as a virtual table, ten 0x88-byte comment records from 0x40, and
 * the file name. SetComment calls the table's first slot with this block's own address, so a
 * comment is handed to the game. CommentString instead edits a record's bytes directly.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x5A8)]
public unsafe partial struct RetainerCommentModule
{
    /// <summary>
    /// Shares offset 0 with UserFileEvent, so the same leading bytes are read as the table pointer.
    /// </summary>
    [FieldOffset(0x0)] public RetainerCommentModuleVirtualTable* VirtualTable;
    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    public static RetainerCommentModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetRetainerCommentModule() : null;
    }

    /// <summary>
    /// Hands the game a retainer's new comment, a zero-terminated UTF-8 string.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetComment(ulong retainerId, CStringPointer comment) => VirtualTable->SetComment((RetainerCommentModule*)Unsafe.AsPointer(ref this), retainerId, comment);

    /// <summary>
    /// Pins the span and passes only its start address, so the bytes must already end in a zero. An
    /// empty span pins to a null pointer.
    /// </summary>
    public void SetComment(ulong retainerId, ReadOnlySpan<byte> comment)
    {
        fixed (byte* pComment = comment)
        {
            SetComment(retainerId, pComment);
        }
    }

    /// <summary>
    /// Ten records of 0x88 bytes run from 0x40 to 0x590, inside the 0x5A8-byte block.
    /// </summary>
    [FieldOffset(0x40)] private FixedSizeArray10<RetainerComment> _retainers;
    [UnscopedRef] public Span<RetainerComment> Retainers => _retainers;
    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;
    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[length..].Clear();
        }
    }

    [GenerateInterop(false)]
    [StructLayout(LayoutKind.Explicit, Size = 0x88)]
    public partial struct RetainerComment
    {
        [FieldOffset(0)] private FixedSizeArray91<byte> _comment;
        [UnscopedRef] public Span<byte> Comment => _comment;
        public string CommentString
        {
            get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref Comment[0])));
            set
            {
                // Allows 90 bytes so that the 91-byte buffer keeps room for the terminator.
                if (Encoding.UTF8.GetByteCount(value) > 90)
                    ThrowHelper.ThrowStringSizeTooLarge("CommentString", 91);
                var length = Encoding.UTF8.GetBytes(value.AsSpan(), Comment);
                // Zeroes every byte after the new text, so replacing a long comment with "hi"
                // leaves bytes 2 to 90 zero and no old tail behind.
                Comment[length..].Clear();
            }
        }
    }
}

/// <summary>The game's virtual table of RetainerCommentModule; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct RetainerCommentModuleVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<RetainerCommentModule*, ulong, CStringPointer, void> SetComment;
}
