namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The base of the GUI components held by component nodes.
/// </summary>
public unsafe partial struct AtkComponentBase;
