namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;

/// <summary>
/// One of the game's Excel sheets. No member of it is read here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x1)]
public struct ExcelSheet
{
}
