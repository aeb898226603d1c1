/*
 * Maps the SatisfactionSupply agent's 0x4F8-byte memory, which holds reward figures for each item,
 * delivery info and two pairs of scrip ids, and fetches the live agent through AgentModule.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;

[GenerateInterop]
[Inherits<AgentInterface>]
[Agent(AgentId.SatisfactionSupply)]
[StructLayout(LayoutKind.Explicit, Size = 0x4F8)]
public unsafe partial struct AgentSatisfactionSupply
{
    [FieldOffset(0x0)] public AgentInterface AgentInterface;

    // 3 items of size 0x3C:
    [FieldOffset(0x20), FixedSizeArray] internal FixedSizeArray3<ItemInfo> _items;

    /// <summary>
    /// Three 4-byte entries run from 0x134 to 0x140, ending exactly where the crafter scrip ids
    /// begin.
    /// </summary>
    [FieldOffset(0x134), FixedSizeArray] internal FixedSizeArray3<DeliveryItemInfo> _deliveryInfo;

    // 2 items of size 0x4:
    [FieldOffset(0x140), FixedSizeArray] internal FixedSizeArray2<uint> _crafterScripIds;
    /// <summary>
    /// Follows the two crafter ids at 0x140 and occupies 0x148 to 0x150.
    /// </summary>
    [FieldOffset(0x148), FixedSizeArray] internal FixedSizeArray2<uint> _gathererScripIds;

    public static AgentSatisfactionSupply* Instance()
    {
        var agentModule = AgentModule.Instance();
        // Returns null when the module is missing; otherwise the agent found under its id is cast
        // to this layout.
        return agentModule != null ? (AgentSatisfactionSupply*)agentModule->GetAgentByInternalId(AgentId.SatisfactionSupply) : null;
    }

    [GenerateInterop]
    [StructLayout(LayoutKind.Explicit, Size = 0x3C)]
    public partial struct ItemInfo
    {
        [FieldOffset(0x0), FixedSizeArray] internal FixedSizeArray3<ushort> _reward1Quantity;
        [FieldOffset(0x6), FixedSizeArray] internal FixedSizeArray3<ushort> _reward2Quantity;
        [FieldOffset(0xC), FixedSizeArray] internal FixedSizeArray3<ushort> _satisfactionQuantity;
        [FieldOffset(0x12), FixedSizeArray] internal FixedSizeArray3<ushort> _gilQuantity;
        /// <summary>
        /// Each field holds three values; the int array spans 0x18 to 0x24, and bytes 0x24 to 0x3C
        /// carry no named field.
        /// </summary>
        [FieldOffset(0x18), FixedSizeArray] internal FixedSizeArray3<int> _expQuantity;
    }

    /// <summary>
    /// What one delivery brings. No member of it is read here; three of them fill 0x134 to 0x140.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x4)]
    public struct DeliveryItemInfo
    {
    }
}
