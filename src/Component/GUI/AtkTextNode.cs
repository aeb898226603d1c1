namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that shows text.
/// </summary>
public unsafe partial struct AtkTextNode;
