namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that shows an image.
/// </summary>
public unsafe partial struct AtkImageNode;
