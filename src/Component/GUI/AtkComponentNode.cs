namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that holds a component.
/// </summary>
public unsafe partial struct AtkComponentNode;
