using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentInterface>]
[Agent(AgentId.ScreenLog)]
[StructLayout(LayoutKind.Explicit, Size = 0x400)]
public unsafe partial struct AgentScreenLog
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;

    /// <summary>
    /// Ten slots from 0x20 must fit in the 0x400 agent, so each BalloonSlot is at most 99 bytes
    /// (0x3E0 / 10).
    /// </summary>
    [FieldOffset(0x20), FixedSizeArray] internal FixedSizeArray10<BalloonSlot> _balloonSlots;

    public static AgentScreenLog* Instance()
    {
        var agentModule = AgentModule.Instance();
        return agentModule != null ? (AgentScreenLog*)agentModule->GetAgentByInternalId(AgentId.ScreenLog) : null;
    }

    /// <summary>
    /// One speech balloon on screen. No member of it is read here; it has room for at most 99 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x1)]
    public struct BalloonSlot
    {
    }
}
