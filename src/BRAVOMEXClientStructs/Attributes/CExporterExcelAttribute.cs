namespace BRAVOMEXClientStructs.Attributes;

/// <summary>
/// Names the Excel sheet whose row ids the field holds.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public sealed class CExporterExcelAttribute(string sheetName) : Attribute
{
    public string SheetName { get; } = sheetName;
}
