using InteropGenerator.Runtime;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

namespace BRAVOMEXClientStructs.Tests;

/// <summary>
/// The address runtime resolving the library's own addresses over the stand-in image.
/// </summary>
public unsafe class ResolutionTests
{
    /// <summary>
    /// Where the 32-bit relative value at <paramref name="offset"/> of the code at
    /// <paramref name="at"/> leads.
    /// </summary>
    internal static nint Follow(nint at, int offset) => at + offset + 4 + *(int*)(at + offset);

    internal static nint Placed(Address address) => StandIn.Game.Placed[address.Name];

    [Fact]
    public void AnAddressIsWhereTheImageHoldsItsPatternFollowedToTheTargetItEncodes()
    {
        Assert.Equal(Placed(AddonCharacterClass.Addresses.SetTab), AddonCharacterClass.Addresses.SetTab.Value);
        Assert.Equal(Follow(Placed(AddonInventoryRetainer.Addresses.SetTab), 1), AddonInventoryRetainer.Addresses.SetTab.Value);
        // A call (E8) and a load of an address (48 8D 05).
        Assert.Equal(Follow(Placed(AddonFlyText.Addresses.AddFlyText), 1), AddonFlyText.Addresses.AddFlyText.Value);
        Assert.Equal(Follow(Placed(AddonFlyText.Addresses.StaticVirtualTable), 3), AddonFlyText.Addresses.StaticVirtualTable.Value);
    }

    [Fact]
    public void AWildcardMatchesAnyByteAndAChangedFixedByteLeavesTheAddressUnfound()
    {
        // "48 89 6C 24 ?? 48 89 74 24 ?? 57 48 83 EC 20 48 8B 81 ?? ?? ?? ?? 8B F2 ..."
        var address = AddonCharacterClass.Addresses.SetTab;
        var at = (byte*)Placed(address);
        var (wildcard, last) = (at[4], at[23]);
        try
        {
            at[4] ^= 0xFF;
            StandIn.Resolve(StandIn.Game.Image.Base);
            Assert.Equal((nint)at, address.Value);

            at[23] ^= 0xFF;
            StandIn.Resolve(StandIn.Game.Image.Base);
            Assert.Equal(0, address.Value);
        }
        finally
        {
            (at[4], at[23]) = (wildcard, last);
            StandIn.Resolve(StandIn.Game.Image.Base);
        }
    }
}
