namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// Where the cursor moves from a component in each direction.
/// </summary>
public unsafe partial struct AtkCursorNavigationInfo;
