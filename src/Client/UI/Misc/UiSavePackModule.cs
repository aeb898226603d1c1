/*
 * Gives typed access to the game's save-pack block: a UserFileEvent whose first slot doubles as a
 * virtual table pointer, and its file name. GetSegment asks the game, through that table, for one
 * segment by number and returns the address-sized result unchanged. The enum overload only narrows
 * its value to a byte and forwards it.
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
[StructLayout(LayoutKind.Explicit, Size = 0x58)]
public unsafe partial struct UiSavePackModule
{
    /// <summary>
    /// Overlaps UserFileEvent at offset 0; the table's first slot is GetSegment.
    /// </summary>
    [FieldOffset(0x0)] public UiSavePackModuleVirtualTable* VirtualTable;
    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    public static UiSavePackModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetUiSavePackModule() : null;
    }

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

    /// <summary>
    /// The cast keeps only the low byte, so an enum value of 0x101 is sent as 1.
    /// </summary>
    public nint GetSegment(DataSegment segment) => GetSegment((byte)segment);

    /// <summary>
    /// The game's data of one saved segment.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public nint GetSegment(byte segment) => VirtualTable->GetSegment((UiSavePackModule*)Unsafe.AsPointer(ref this), segment);

    /// <summary>
    /// A segment of the saved pack, by the game's number for it.
    /// </summary>
    public enum DataSegment
    {
    }
}

/// <summary>The game's virtual table of UiSavePackModule; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct UiSavePackModuleVirtualTable
{
    /// <summary>
    /// Takes the module's address and the segment number, and returns the game's nint result.
    /// </summary>
    [FieldOffset(0x0)] public delegate* unmanaged<UiSavePackModule*, byte, nint> GetSegment;
}
