/*
 * Checks that addons declared across several partial files work as a single struct. Each test
 * opens a window by name in the StandIn game and uses members from different pieces together.
 * Names are written and read back, visibility and depth are set on the addon and seen on its
 * AtkUnitBase, and layout loading is checked on the game's side. The last test pins every split
 * addon's size.
 */
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
using GameStandIn;

namespace BRAVOMEXClientStructs.Tests;

/// <summary>
/// The addons that stand in several files (X.cs and its partial pieces), used as the one struct each is.
/// </summary>
public unsafe class SplitAddonTests
{
    [Fact]
    public void RenamingTalkToAShorterNameLeavesNoTailOfTheLongerOne()
    {
        var talk = StandIn.Game.OpenWindow<AddonTalk>("Talk");

        // The longer name goes first so that a shorter write leaving its tail behind would show in
        // the read-back.
        talk->NameString = "TalkSubtitle";
        talk->NameString = "ab";

        Assert.Equal("ab", talk->NameString);
    }

    [Fact]
    public void SatisfactionSupplyVisibilityAndDepthAreTheBaseWindows()
    {
        var supply = StandIn.Game.OpenWindow<AddonSatisfactionSupply>("SatisfactionSupply");

        // IsVisible and DepthLayer set on the addon must land in the base window's fields, which
        // the asserts read directly.
        supply->IsVisible = true;
        supply->DepthLayer = 7;

        Assert.True(supply->AtkUnitBase.IsVisible);
        Assert.Equal(7u, supply->AtkUnitBase.DepthLayer);
    }

    [Fact]
    public void DtrLoadsItsLayoutThroughTheGame()
    {
        var dtr = StandIn.Game.OpenWindow<AddonDtr>("_DTR");

        // The game records the bytes it was given, compared here without a terminator, and the
        // addon's flag records that the call was made.
        Assert.True(dtr->LoadUldByName("_DTR"));

        Assert.Equal("_DTR"u8.ToArray(), Game.Window(dtr).Uld);
        Assert.True(dtr->WasLoadUldByNameCalled);
    }

    [Fact]
    public void SplitAddonsHaveTheSizeChosenForThem()
    {
        // Each size counts the fields from every partial piece of the addon together. Values are
        // given in decimal or hex as they stand.
        Assert.Equal(6584, sizeof(AddonActionMenu));
        Assert.Equal(0x478, sizeof(AddonAllianceListX));
        Assert.Equal(0x380, sizeof(AddonDtr));
        Assert.Equal(0xAB8, sizeof(AddonFishGuide2));
        Assert.Equal(0x280, sizeof(AddonGcArmyCapture));
        Assert.Equal(0x240, sizeof(AddonGcArmyExpeditionResult));
        Assert.Equal(0x3AA8, sizeof(AddonGearSetList));
        Assert.Equal(0x248, sizeof(AddonGrandCompanySupplyReward));
        Assert.Equal(0x1248, sizeof(AddonItemInspectionList));
        Assert.Equal(0x2D8, sizeof(AddonJobHudGFF0));
        Assert.Equal(0x318, sizeof(AddonJobHudRDB1));
        Assert.Equal(0x3C8, sizeof(AddonJobHudRPM0));
        Assert.Equal(0x510, sizeof(AddonJobHudSMN1));
        Assert.Equal(0x378, sizeof(AddonJournalDetail));
        Assert.Equal(0x2A0, sizeof(AddonJournalResult));
        Assert.Equal(0xA30, sizeof(AddonLovmPaletteEdit));
        Assert.Equal(0x238, sizeof(AddonMateriaRetrieveDialog));
        Assert.Equal(0x260, sizeof(AddonMaterializeDialog));
        Assert.Equal(0x260, sizeof(AddonMobHunt));
        Assert.Equal(0x268, sizeof(AddonOperationGuide));
        Assert.Equal(0x458, sizeof(AddonReconstructionBox));
        Assert.Equal(0x688, sizeof(AddonSatisfactionSupply));
        Assert.Equal(0x2C0, sizeof(AddonSelectOk));
        Assert.Equal(0x248, sizeof(AddonShopCardDialog));
        Assert.Equal(0x8C0, sizeof(AddonSynthesis));
        Assert.Equal(0xE98, sizeof(AddonTalk));
    }
}
