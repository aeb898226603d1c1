using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

namespace BRAVOMEXClientStructs.Attributes;

/// <summary>
/// Names the agent, by its id in the agent module, that this struct overlays.
/// </summary>
[AttributeUsage(AttributeTargets.Struct)]
public sealed class AgentAttribute(AgentId id) : Attribute
{
    public AgentId Id { get; } = id;
}
