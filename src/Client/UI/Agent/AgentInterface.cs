namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

/// <summary>
/// The part every agent starts with. No member of it is read here; the agents put their own
/// fields from 0x20 on, so it takes 0x20 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x20)]
public struct AgentInterface
{
}
