/*
 * Maps the Shop agent, exposes its two pointer-and-count pairs for items received and items paid
 * as spans, and fetches the agent through AgentModule.
 */
using System;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentInterface>]
[Agent(AgentId.Shop)]
[StructLayout(LayoutKind.Explicit, Size = 0x120)]
public unsafe partial struct AgentShop
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;

    [FieldOffset(0x20)] public ShopItem* ItemReceive;
    /// <summary>
    /// Element count for ItemReceive; the span property passes it straight to the Span constructor,
    /// which throws if it is negative.
    /// </summary>
    [FieldOffset(0x28)] public int ItemReceiveCount;
    [FieldOffset(0x30)] public ShopItem* ItemCost;
    [FieldOffset(0x38)] public int ItemCostCount;

    /// <summary>
    /// A null pointer yields an empty span, so callers can iterate without checking; the count is
    /// then ignored.
    /// </summary>
    public Span<ShopItem> ItemReceiveSpan => ItemReceive != null ? new Span<ShopItem>(ItemReceive, ItemReceiveCount) : default;
    public Span<ShopItem> ItemCostSpan => ItemCost != null ? new Span<ShopItem>(ItemCost, ItemCostCount) : default;

    public static AgentShop* Instance()
    {
        var agentModule = AgentModule.Instance();
        return agentModule != null ? (AgentShop*)agentModule->GetAgentByInternalId(AgentId.Shop) : null;
    }

    /// <summary>
    /// An item the shop hands out or asks for. No member of it is read here.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x1)]
    public struct ShopItem
    {
    }
}
