using System.Runtime.InteropServices;

using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;

[GenerateInterop(true)]
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe partial struct ExcelModuleInterface
{
    /// <summary>
    /// Gets a sheet by name.
    /// </summary>
    /// <param name="sheetName">The name of the sheet.</param>
    /// <returns>An <see cref="ExcelSheet"/>.</returns>
    public ExcelSheet* GetSheetByName(ReadOnlySpan<byte> sheetName)
    {
        // The span is pinned only for the native call. The name is passed as a raw byte pointer,
        // so callers should include a terminating zero byte if the native side reads to one.
        fixed (byte* ptr = sheetName)
            return GetSheetByName(ptr);
    }

    /// <summary>
    /// Loads a sheet by name.
    /// </summary>
    /// <param name="sheetName">The name of the sheet.</param>
    /// <param name="a3">Unknown.</param>
    /// <param name="a4">Unknown.</param>
    public void LoadSheet(ReadOnlySpan<byte> sheetName, byte a3 = 0x0, byte a4 = 0x0)
    {
        // The pin ends when the call returns, so the native side must not hold the name pointer
        // after loading. a3 and a4 are forwarded unchanged and default to 0x0.
        fixed (byte* ptr = sheetName)
            LoadSheet(ptr, a3, a4);
    }
}
