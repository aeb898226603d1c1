namespace BRAVOMEXClientStructs.BRAVOMEX.Client.System.Resource.Handle;

/// <summary>
/// A loaded resource of the game, such as a furniture model; no caller reads into it.
/// </summary>
public struct ResourceHandle { }
