namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A button component.
/// </summary>
public unsafe partial struct AtkComponentButton;
