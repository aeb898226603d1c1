namespace BRAVOMEXClientStructs.BRAVOMEX.Client.System.String;

/// <summary>
/// The game's own string type. No member of it is read here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x1)]
public struct Utf8String
{
}
