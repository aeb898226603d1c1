namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A drag and drop component.
/// </summary>
public unsafe partial struct AtkComponentDragDrop;
