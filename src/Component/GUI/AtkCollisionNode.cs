namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that takes the cursor's hits.
/// </summary>
public unsafe partial struct AtkCollisionNode;
