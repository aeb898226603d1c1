using System.Runtime.InteropServices;

using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Component.Excel;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public unsafe partial struct ExcelModuleInterface
{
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
