/*
 * Gives typed access to the game's VVD action block, where only the leading UserFileEvent and its
 * file name are mapped. Instance() finds the block through UIModule and returns null when
 * UIModule.Instance() is null.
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
[StructLayout(LayoutKind.Explicit, Size = 0x50)]
public unsafe partial struct VVDActionModule
{
    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    public static VVDActionModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetVVDActionModule() : null;
    }

    /// <summary>
    /// Views the UserFileEvent's name bytes in place, so writing through the span changes the
    /// game's copy.
    /// </summary>
    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;
    public string FileNameString
    {
        // Reads up to the first zero byte, which the setter leaves behind by clearing the rest of
        // the span.
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[length..].Clear();
        }
    }
}
