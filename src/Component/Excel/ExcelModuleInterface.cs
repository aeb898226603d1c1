using System.Runtime.InteropServices;

using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.Excel;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public unsafe partial struct ExcelModuleInterface
{
    [FieldOffset(0x0)] public ExcelModuleInterfaceVirtualTable* VirtualTable;

    /// <summary>
    /// Gets a sheet by name.
    /// </summary>
    /// <param name="sheetName">The name of the sheet, zero-terminated UTF-8.</param>
    /// <returns>An <see cref="ExcelSheet"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ExcelSheet* GetSheetByName(CStringPointer sheetName) => VirtualTable->GetSheetByName((ExcelModuleInterface*)Unsafe.AsPointer(ref this), sheetName);

    /// <summary>
    /// Gets a sheet by name.
    /// </summary>
    /// <param name="sheetName">The name of the sheet.</param>
    /// <returns>An <see cref="ExcelSheet"/>.</returns>
    public ExcelSheet* GetSheetByName(ReadOnlySpan<byte> sheetName)
    {
        // Pins the span so the native overload gets a stable pointer; the pin lasts only for this
        // call, so the name must not be kept past it.
        fixed (byte* ptr = sheetName)
            return GetSheetByName(ptr);
    }
}

/// <summary>The game's virtual table of ExcelModuleInterface; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct ExcelModuleInterfaceVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<ExcelModuleInterface*, CStringPointer, ExcelSheet*> GetSheetByName;
}
