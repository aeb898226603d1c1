namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

/// <summary>
/// An agent's index in the agent module's array.
/// </summary>
public enum AgentId : uint
{
    Shop = 0,
    Status = 1,
    ScreenLog = 2,
    ScenarioTree = 3,
    SatisfactionSupply = 4,
    SatisfactionSupplyResult = 5,
    SubmersibleExploration = 6,
}
