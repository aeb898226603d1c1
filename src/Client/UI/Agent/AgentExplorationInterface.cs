/*
 * Lays out an agent that embeds AgentInterface at offset 0 in a 0x48-byte block, so other agents
 * can embed it in turn.
 */
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop(true)]
[Inherits<AgentInterface>]
[StructLayout(LayoutKind.Explicit, Size = 0x48)]
public unsafe partial struct AgentExplorationInterface
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;
}
