namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that draws an image stretched in nine parts.
/// </summary>
public unsafe partial struct AtkNineGridNode;
