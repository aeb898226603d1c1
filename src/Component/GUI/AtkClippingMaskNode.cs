namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A node that clips what its siblings draw.
/// </summary>
public unsafe partial struct AtkClippingMaskNode;
