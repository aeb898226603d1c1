/*
 * Maps the Status agent's 0x410 bytes and a 0x320-byte character view type built on CharaView.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentInterface>]
[Agent(AgentId.Status)]
[StructLayout(LayoutKind.Explicit, Size = 0x410)]
public unsafe partial struct AgentStatus
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;

    public static AgentStatus* Instance()
    {
        var agentModule = AgentModule.Instance();
        // Returns null when AgentModule has no instance; otherwise casts the agent registered
        // under the Status id.
        return agentModule != null ? (AgentStatus*)agentModule->GetAgentByInternalId(AgentId.Status) : null;
    }

    [GenerateInterop]
    [Inherits<CharaView>]
    [StructLayout(LayoutKind.Explicit, Size = 0x320)]
    public partial struct StatusCharaView
    {
        /// <summary>
        /// CharaView sits at offset 0, so a pointer to this struct also points to its CharaView.
        /// </summary>
        [FieldOffset(0x0)] public CharaView CharaView;
    }
}
