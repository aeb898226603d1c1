/*
 * Gives typed access to the game's term filter block: the leading UserFileEvent with its file
 * name, and ten 0x20-byte entries from 0x40, each holding 31 raw term bytes. Instance() locates
 * the block through UIModule, and the spans read and write the game's memory in place.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x190)]
public unsafe partial struct TermFilterModule
{
    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    public static TermFilterModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetTermFilterModule() : null;
    }

    /// <summary>
    /// Ten entries of 0x20 bytes span 0x40 to 0x180 of the 0x190-byte block.
    /// </summary>
    [FieldOffset(0x40)] private FixedSizeArray10<TermFilterEntry> _termFilters;
    [UnscopedRef] public Span<TermFilterEntry> TermFilters => _termFilters;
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
    [StructLayout(LayoutKind.Explicit, Size = 0x20)]
    public partial struct TermFilterEntry
    {
        /// <summary>
        /// Exposed only as bytes, with no string accessor around it, so callers encode the term and
        /// add any terminator themselves.
        /// </summary>
        [FieldOffset(0)] public FixedSizeArray31<byte> _term;
        [UnscopedRef] public Span<byte> Term => _term;
    }
}
