/*
 * Maps the game's 0x10060-byte group pose stamp module, reached through UIModule. Only the leading
 * UserFileEvent has a field. FileName and FileNameString read and write the name bytes inside that
 * header as zero-terminated UTF-8 of at most 11 bytes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using InteropGenerator.Runtime;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x10060)]
public unsafe partial struct GroupPoseStampModule
{
    public static GroupPoseStampModule* Instance() => UIModule.Instance() != null ? UIModule.Instance()->GetGroupPoseStampModule() : null;

    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;

    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // The limit counts bytes, not characters, so a name of six two-byte characters, twelve
            // bytes, throws.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            // Clears old bytes so that a shorter new name leaves no trailing text behind.
            FileName.Clear();
            Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[11] = 0;
        }
    }
}
