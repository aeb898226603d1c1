using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentInterface>]
[Agent(AgentId.SatisfactionSupplyResult)]
[StructLayout(LayoutKind.Explicit, Size = 0xA0)]
public unsafe partial struct AgentSatisfactionSupplyResult
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;

    /// <summary>
    /// Three details must end by 0x4C, so each RewardDetail is at most 9 bytes (0x1C / 3, rounded
    /// down).
    /// </summary>
    [FieldOffset(0x30), FixedSizeArray] internal FixedSizeArray3<RewardDetail> _rewards; // item reward details

    // item row ids
    [FieldOffset(0x4C), FixedSizeArray, CExporterExcel("Item")] internal FixedSizeArray3<uint> _rewardItemRows;

    /// <summary>
    /// Returns null when the agent module is null, so callers must check it.
    /// </summary>
    public static AgentSatisfactionSupplyResult* Instance()
    {
        var agentModule = AgentModule.Instance();
        return agentModule != null ? (AgentSatisfactionSupplyResult*)agentModule->GetAgentByInternalId(AgentId.SatisfactionSupplyResult) : null;
    }

    /// <summary>
    /// One item reward. No member of it is read here; it has room for at most 9 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x1)]
    public struct RewardDetail
    {
    }
}
