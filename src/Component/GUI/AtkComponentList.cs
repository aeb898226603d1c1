namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A list component.
/// </summary>
public unsafe partial struct AtkComponentList;
