/*
 * Maps the SubmersibleExploration agent, which embeds the exploration agent layout at offset 0 and
 * records five selected point bytes.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentExplorationInterface>]
[Agent(AgentId.SubmersibleExploration)]
[StructLayout(LayoutKind.Explicit, Size = 0x88)]
public unsafe partial struct AgentSubmersibleExploration
{
    [FieldOffset(0x0)] public AgentExplorationInterface AgentExplorationInterface;

    /// <summary>
    /// Five single-byte entries occupy 0x38 through 0x3C.
    /// </summary>
    [FieldOffset(0x38), FixedSizeArray] internal FixedSizeArray5<byte> _selectedPoints;

    public static AgentSubmersibleExploration* Instance()
    {
        var agentModule = AgentModule.Instance();
        // Returns null when AgentModule is absent; otherwise the SubmersibleExploration agent is
        // cast to this layout.
        return agentModule != null ? (AgentSubmersibleExploration*)agentModule->GetAgentByInternalId(AgentId.SubmersibleExploration) : null;
    }
}
