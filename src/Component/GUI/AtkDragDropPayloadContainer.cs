namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// What a drag and drop carries.
/// </summary>
public unsafe partial struct AtkDragDropPayloadContainer;
