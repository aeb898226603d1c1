namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

/// <summary>
/// An event object of the game world, as <c>StandObjectManager</c> lists it; no caller reads into it.
/// </summary>
public struct EventObject { }
