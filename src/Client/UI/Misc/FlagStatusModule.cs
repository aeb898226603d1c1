/*
 * Maps the game's 0x2B0-byte flag-status module, reached through UIModule. After the UserFileEvent
 * header come four fixed tables laid end to end: 32 ushort patch-mark versions, 32 byte states, 32
 * six-byte id entries and 64 uint UI flags. Each table is exposed as a span over the struct's own
 * memory. The file-name accessors work as in the other modules here, limited to 11 UTF-8 bytes
 * plus a terminator.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;
using BRAVOMEXClientStructs.Interop.Attributes;
using BRAVOMEXClientStructs.Interop.Generated;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using InteropGenerator.Runtime;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x2B0)]
public unsafe partial struct FlagStatusModule
{
    public static FlagStatusModule* Instance() => UIModule.Instance() != null ? UIModule.Instance()->GetFlagStatusModule() : null;

    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    [FieldOffset(0x40), FixedSizeArray] internal FixedSizeArray32<ushort> _patchMarkVersions;

    ///<value> Length: 0x00040 </value>
    [UnscopedRef] public Span<ushort> PatchMarkVersions => _patchMarkVersions;

    /// <summary>
    /// Starts right after the versions: 0x40 plus 32 entries times 2 bytes gives 0x80.
    /// </summary>
    [FieldOffset(0x80), FixedSizeArray] internal FixedSizeArray32<byte> _patchMarkStates;

    ///<value> Length: 0x00020 </value>
    [UnscopedRef] public Span<byte> PatchMarkStates => _patchMarkStates;

    /// <summary>
    /// Starts at 0xA0 because 0x80 plus 32 state bytes gives 0xA0. The 32 entries of 6 bytes each
    /// take 0xC0 bytes.
    /// </summary>
    [FieldOffset(0xA0), FixedSizeArray] internal FixedSizeArray32<PatchMarkIdEntry> _patchMarkIds;

    ///<value> Length: 0x000C0 </value>
    [UnscopedRef] public Span<PatchMarkIdEntry> PatchMarkIds => _patchMarkIds;

    /// <summary>
    /// Starts at 0x160 because 0xA0 plus 0xC0 gives 0x160. 64 uints of 4 bytes each take 0x100
    /// bytes, ending at 0x260, which leaves 0x50 bytes before the struct's 0x2B0 end.
    /// </summary>
    [FieldOffset(0x160), FixedSizeArray] internal FixedSizeArray64<uint> _uIFlags;

    ///<value> Length: 0x00100 </value>
    [UnscopedRef] public Span<uint> UIFlags => _uIFlags;

    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;

    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // 11 bytes is the most a name may take, since index 11 holds the terminator.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            FileName.Clear();
            Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[11] = 0;
        }
    }

    [GenerateInterop]
    [StructLayout(LayoutKind.Explicit, Size = 0x6)]
    public partial struct PatchMarkIdEntry
    {
        /// <summary>
        /// Each entry packs three 2-byte values back to back, which gives the 6-byte size declared
        /// above.
        /// </summary>
        [FieldOffset(0x0)] public ushort ImageId;
        [FieldOffset(0x2)] public ushort PatchMark;
        [FieldOffset(0x4)] public PatchVersion Version;
    }

    /// <summary>
    /// The patch a mark belongs to. No member of it is read here; it takes the last two bytes of a
    /// patch mark entry.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x2)]
    public struct PatchVersion
    {
    }
}
