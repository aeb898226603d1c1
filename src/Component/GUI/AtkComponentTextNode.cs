namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A component that wraps a text node.
/// </summary>
public unsafe partial struct AtkComponentTextNode;
