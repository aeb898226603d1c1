namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// An asset (a texture) a component's image nodes draw from.
/// </summary>
public unsafe partial struct AtkUldAsset;
