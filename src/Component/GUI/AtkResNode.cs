namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node of a window's node tree; the windows hand out pointers to it.
/// </summary>
public unsafe partial struct AtkResNode;
