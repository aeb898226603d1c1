namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Configuration;

/// <summary>
/// One config option of the game. No member of it is read here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x1)]
public struct ConfigEntry
{
}
