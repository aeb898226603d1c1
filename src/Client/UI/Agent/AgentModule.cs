using System.Runtime.CompilerServices;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[StructLayout(LayoutKind.Explicit, Size = 0x40)]
public unsafe partial struct AgentModule
{
    [StaticAddress("48 8D 0D ?? ?? ?? ?? 8B D7 E8", 3)]
    public static partial AgentModule* Instance();
    public static partial AgentModule* Instance() => (AgentModule*)Addresses.Instance.Value;

    /// <summary>
    /// One slot per <see cref="AgentId"/>; the game leaves a slot null while that agent is absent.
    /// </summary>
    [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray8<Pointer<AgentInterface>> _agents;

    [UnscopedRef] public Span<Pointer<AgentInterface>> AgentsSpan => _agents;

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
        return AgentsSpan[(int)id];
    }

    public static class Addresses
    {
        public static readonly Address Instance = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent.AgentModule.Instance", "48 8D 0D ?? ?? ?? ?? 8B D7 E8 ?? ?? ?? ?? ?? ??", [3], [10016005571272871240, 59607], [18374686479688400895, 65535], 0);
    }
}
