namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The data an event carries.
/// </summary>
public unsafe partial struct AtkEventData
{
    /// <summary>
    /// The data of a mouse event.
    /// </summary>
    public struct AtkMouseData;
}
