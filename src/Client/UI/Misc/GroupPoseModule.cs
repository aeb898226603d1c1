/*
 * Maps the game's 0x140-byte group pose module, reached through UIModule. A UserFileEvent header
 * is followed at 0x40 by three 0x50-byte Light slots, ending at 0x130. Each Light holds an enabled
 * value and a pointer to a BgObjInfo. The file-name accessors convert the header's name bytes to
 * and from a zero-terminated UTF-8 string of up to 11 bytes.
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
[StructLayout(LayoutKind.Explicit, Size = 0x140)]
public unsafe partial struct GroupPoseModule
{
    public static GroupPoseModule* Instance() => UIModule.Instance() != null ? UIModule.Instance()->GetGroupPoseModule() : null;

    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    /// <summary>
    /// Three slots of 0x50 bytes each give the 0xF0 length noted below.
    /// </summary>
    [FieldOffset(0x40), FixedSizeArray] internal FixedSizeArray3<Light> _lights;

    ///<value> Length: 0x000F0 </value>
    [UnscopedRef] public Span<Light> Lights => _lights;

    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;

    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // The check counts UTF-8 bytes, and any name over 11 bytes throws before anything is
            // written.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            FileName.Clear();
            Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[11] = 0;
        }
    }

    [GenerateInterop]
    [StructLayout(LayoutKind.Explicit, Size = 0x50)]
    public partial struct Light
    {
        /// <summary>
        /// A uint at offset 0; the pointer below sits at 8, which leaves bytes 4 to 7 unmapped.
        /// </summary>
        [FieldOffset(0x0)] public uint Enabled;
        /// <summary>
        /// Raw pointer into game memory. It is not checked for null here, and nothing in BgObjInfo
        /// is mapped.
        /// </summary>
        [FieldOffset(0x8)] public BgObjInfo* Info;
    }

    /// <summary>
    /// The game's background object a light belongs to. No member of it is read here.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x1)]
    public struct BgObjInfo
    {
    }
}
