namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that shows a number.
/// </summary>
public unsafe partial struct AtkCounterNode;
