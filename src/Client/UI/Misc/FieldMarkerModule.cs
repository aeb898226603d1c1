/*
 * Maps the game's 0xC80-byte field-marker module, reached through UIModule. It starts with a
 * UserFileEvent, followed at offset 0x40 by 30 saved marker presets. FileName exposes the name
 * bytes stored inside that UserFileEvent, and FileNameString turns them into, or back from, a
 * zero-terminated UTF-8 string of at most 11 bytes.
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
[StructLayout(LayoutKind.Explicit, Size = 0xC80)]
public unsafe partial struct FieldMarkerModule
{
    public static FieldMarkerModule* Instance() => UIModule.Instance() != null ? UIModule.Instance()->GetFieldMarkerModule() : null;

    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    [FieldOffset(0x40), FixedSizeArray] internal FixedSizeArray30<FieldMarkerPreset> _presets;

    [UnscopedRef] public Span<FieldMarkerPreset> Presets => _presets;

    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;

    public string FileNameString
    {
        // Decodes from the first byte up to the first zero byte, so a name whose first byte is
        // zero reads as an empty string.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // The limit is 11 bytes, not 11 characters, so multi-byte characters use more of it.
            // An 11-byte name passes and a 12-byte one throws, which keeps index 11 free for the
            // terminator.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            // Zeroing first removes the tail of a longer earlier name, so a shorter name is not
            // followed by old bytes.
            FileName.Clear();
            Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            // Writes the terminator at index 11 even when the name fills bytes 0 to 10.
            FileName[11] = 0;
        }
    }

    /// <summary>
    /// One saved set of field markers. No member of it is read here.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x1)]
    public struct FieldMarkerPreset
    {
    }
}
