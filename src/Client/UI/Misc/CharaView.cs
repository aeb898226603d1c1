namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

/// <summary>
/// The game's character preview that a window's view builds on. No member of it is read here.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x1)]
public struct CharaView
{
}
