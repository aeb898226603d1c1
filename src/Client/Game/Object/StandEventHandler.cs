namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Object;

/// <summary>
/// The stand event handler a <c>HousingObject</c> holds at 0xB8 (at most 0x58 bytes, up to its
/// Position at 0x110); no caller reads into it.
/// </summary>
public struct StandEventHandler { }
