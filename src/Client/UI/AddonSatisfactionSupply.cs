using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[Addon("SatisfactionSupply")]
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x688)]
public unsafe partial struct AddonSatisfactionSupply {
    /// <summary>
    /// The base window sits at offset 0, so a pointer to this struct is also a valid pointer to its
    /// AtkUnitBase. Every forwarding member relies on this.
    /// </summary>
    [FieldOffset(0)] public AtkUnitBase AtkUnitBase;

    /// <summary>
    /// Three entries, as the agent's delivery info (AgentSatisfactionSupply._deliveryInfo).
    /// </summary>
    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray3<AddonDeliveryItemInfo> _deliveryInfo;

    /// <summary>
    /// The span points into this struct's own memory. It stays valid only as long as the struct's
    /// storage does.
    /// </summary>
    [UnscopedRef]
    public Span<AddonDeliveryItemInfo> DeliveryInfo => _deliveryInfo;

    /// <summary>
    /// One delivery item shown by the window; its fields are not read here.
    /// </summary>
    public struct AddonDeliveryItemInfo;
}
