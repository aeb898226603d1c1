namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The directions in which the cursor stops at a component, one bit each.
/// </summary>
[Flags]
public enum AtkCursorNavigationStopFlag : byte
{
    None = 0,
    Up = 1,
    Down = 2,
    Left = 4,
    Right = 8,
}
