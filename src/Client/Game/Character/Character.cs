namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game.Character;

/// <summary>
/// A character of the game world, as <c>GameObject.GetAsCharacter</c> returns it; no caller reads
/// into it.
/// </summary>
public struct Character { }
