namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A check box component.
/// </summary>
public unsafe partial struct AtkComponentCheckBox;
