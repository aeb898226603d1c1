namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A direction the cursor moves in between components.
/// </summary>
public enum AtkCursorNavigationDirection : byte
{
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
}
