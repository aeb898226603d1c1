namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// A window's visibility: the one asked for, or the one in effect.
/// </summary>
public enum AtkUnitBaseVisibilityState : byte
{
    Hidden = 0,
    Visible = 1,
}
