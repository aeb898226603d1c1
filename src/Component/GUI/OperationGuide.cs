namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A button hint a window shows; each window has five slots.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public struct OperationGuide;

/// <summary>
/// Where a button hint is anchored.
/// </summary>
public enum OperationGuidePoint : byte
{
    TopLeft = 0,
    Top = 1,
    TopRight = 2,
    Left = 3,
    Center = 4,
    Right = 5,
    BottomLeft = 6,
    Bottom = 7,
    BottomRight = 8,
}
