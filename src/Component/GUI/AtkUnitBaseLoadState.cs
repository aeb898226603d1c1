namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// How far a window has loaded.
/// </summary>
public enum AtkUnitBaseLoadState : byte
{
    Unloaded = 0,
    Loading = 1,
    Loaded = 2,
}
