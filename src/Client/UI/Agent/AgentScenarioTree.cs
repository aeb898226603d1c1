/*
 * Maps the ScenarioTree agent, which adds nothing past its AgentInterface head, and a 0x30-byte
 * data block listing quest ids.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentInterface>]
[Agent(AgentId.ScenarioTree)]
[StructLayout(LayoutKind.Explicit, Size = 0x30)]
public unsafe partial struct AgentScenarioTree
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;

    public static AgentScenarioTree* Instance()
    {
        var agentModule = AgentModule.Instance();
        // A null module yields null; otherwise the agent looked up by its ScenarioTree id is cast
        // to this struct.
        return agentModule != null ? (AgentScenarioTree*)agentModule->GetAgentByInternalId(AgentId.ScenarioTree) : null;
    }

    [GenerateInterop]
    [StructLayout(LayoutKind.Explicit, Size = 0x30)]
    public partial struct AgentScenarioTreeData
    {
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray4<ushort> _mainScenarioQuestIds;
        /// <summary>
        /// Two ushort ids sit at 0x8 to 0xC, right after the four main-scenario ids, which end at
        /// 0x8.
        /// </summary>
        [FieldOffset(0x8), FixedSizeArray] internal FixedSizeArray2<ushort> _jobQuestIds;
    }
}
