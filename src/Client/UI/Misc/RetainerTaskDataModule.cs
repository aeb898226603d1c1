/*
 * Gives typed access to the game's retainer task data block, of which only the leading
 * UserFileEvent and its file name are mapped. Instance() finds the block through UIModule.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0xB8)]
public unsafe partial struct RetainerTaskDataModule
{
    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    /// <summary>
    /// Null when UIModule.Instance() is null, else UIModule's pointer, unchanged.
    /// </summary>
    public static RetainerTaskDataModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetRetainerTaskDataModule() : null;
    }

    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;
    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // Counts encoded bytes, not characters, so an 11-byte name passes the check and a
            // 12-byte one goes to ThrowHelper.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[length..].Clear();
        }
    }
}
