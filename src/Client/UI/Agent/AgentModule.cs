using System.Runtime.CompilerServices;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

public unsafe partial struct AgentModule
{
    /// <summary>
    /// Tries to find and return the agent with the specified virtual table.
    /// </summary>
    /// <typeparam name="T">Type of the agent</typeparam>
    /// <returns>Pointer to the agent or null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public T* GetAgentByInternalId<T>(AgentId id) where T : unmanaged
    {
        // No check is made that the agent really is a T.
        return (T*)GetAgentByInternalId(id);
    }

    /// <summary>
    /// Tries to find and return the agent with the specified virtual table.
    /// </summary>
    /// <returns>Pointer to the agent or null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public AgentInterface* GetAgentByInternalId(AgentId id)
    {
        // Reads the pointer stored in slot id as-is, so an empty slot yields null, while an id
        // past the span's end throws instead.
        return *(AgentInterface**)(&AgentsSpan[(int)id]);
    }
}
