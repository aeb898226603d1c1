/*
 * Maps the game's 0xC0-byte fishing module, reached through UIModule. A UserFileEvent header is
 * followed at 0x40 by 50 ushort entries exposed as UnseenFish. FileNameString converts the
 * header's file-name bytes to and from a zero-terminated UTF-8 string of up to 11 bytes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Interop.Generated;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using InteropGenerator.Runtime;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0xC0)]
public unsafe partial struct FishingModule
{
    public static FishingModule* Instance() => UIModule.Instance() != null ? UIModule.Instance()->GetFishingModule() : null;

    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    /// <summary>
    /// 50 entries of 2 bytes each take 0x64 bytes, so the array covers 0x40 to 0xA4.
    /// </summary>
    [FieldOffset(0x40), FixedSizeArray] internal FixedSizeArray50<ushort> _unseenFish;

    ///<value> Length: 0x00064 </value>
    [UnscopedRef] public Span<ushort> UnseenFish => _unseenFish;

    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;

    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // Counts UTF-8 bytes rather than characters, and keeps index 11 for the terminator.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            // Clears leftover bytes of a longer earlier name before the new bytes are written.
            FileName.Clear();
            Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[11] = 0;
        }
    }
}
