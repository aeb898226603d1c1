using System.Runtime.CompilerServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using GameStandIn;
using ValueType = BRAVOMEXClientStructs.BRAVOMEX.Component.GUI.ValueType;

namespace BRAVOMEXClientStructs.Tests;

/// <summary>
/// The addons laid over stand-in windows: their own fields, the base window's state, the name,
/// and the game functions reached through the window.
/// </summary>
public unsafe class AddonTests
{
    private static Game Game => StandIn.Game;

    [Fact]
    public void AnAddonOverlaysItsWindowAndReadsItsOwnArrays()
    {
        var alliance = Game.OpenWindow<AddonAlliance48>("Alliance48");
        Assert.Equal("Alliance48", alliance->AtkUnitBase.NameString);
        Assert.Equal(5, alliance->Alliances.Length);
        // The five sub-windows follow the base window and end at the addon's size.
        Assert.Equal(sizeof(AtkUnitBase) + 4 * sizeof(AddonAlliance48.Alliance48Struct), (byte*)Unsafe.AsPointer(ref alliance->Alliances[4]) - (byte*)alliance);
        // The addon's size is exactly the base window plus five sub-windows, so nothing follows
        // the last one.
        Assert.Equal(sizeof(AddonAlliance48), sizeof(AtkUnitBase) + 5 * sizeof(AddonAlliance48.Alliance48Struct));
        Assert.Equal(8, alliance->Alliances[4].Members.Length);

        var gathering = Game.OpenWindow<AddonGathering>("Gathering");
        ((uint*)((byte*)gathering + 680))[7] = 4321;
        // The raw write lands at byte 680 + 7 * 4 = 708, so reading it back through ItemIds[7]
        // pins the array's start at offset 680.
        Assert.Equal(4321u, gathering->ItemIds[7]);
        // The checkbox pointers end where the flags begin: setting a flag leaves them as they were.
        var checkBox = Game.NewComponent<AtkComponentCheckBox>();
        gathering->GatheredItemComponentCheckbox[7] = checkBox;
        gathering->ItemFlags[7] = 1;
        // Pointers cannot be generic type arguments, so the comparison uses == inside Assert.True
        // rather than Assert.Equal.
        Assert.True(gathering->GatheredItemComponentCheckbox[7] == checkBox);

        // The alliance members follow the base window: clearing them leaves the window's name.
        var allianceList = Game.OpenWindow<AddonAllianceListX>("_AllianceList1");
        allianceList->AllianceMembers.Clear();
        Assert.Equal("_AllianceList1", allianceList->AtkUnitBase.NameString);
    }

    [Fact]
    public void TheBaseWindowsStateIsReadAndSetThroughAnAddon()
    {
        var addon = Game.OpenWindow<AddonSelectYesno>("SelectYesno");
        var unitBase = &addon->AtkUnitBase;
        // OpenWindow sets LoadState to Loaded, and the addon's property reads it from the base
        // window.
        Assert.Equal(AtkUnitBaseLoadState.Loaded, addon->LoadState);

        addon->IsVisible = true;
        addon->DepthLayer = 7;
        addon->VisibilityState = AtkUnitBaseVisibilityState.Visible;
        addon->DisableUserClose = true;
        Assert.True(unitBase->IsVisible);
        Assert.Equal(7u, unitBase->DepthLayer);
        Assert.Equal(AtkUnitBaseVisibilityState.Visible, unitBase->VisibilityState);
        Assert.True(unitBase->DisableUserClose);
        // EnableFilter is never set, and the image's data part is zeroed, so it stays false.
        Assert.False(unitBase->EnableFilter);

        var values = stackalloc AtkValue[2] { new() { Type = ValueType.Int, Int = 1 }, new() { Type = ValueType.Int, Int = 2 } };
        Assert.True(addon->SetAtkValues(2, values));
        Assert.Equal([1, 2], addon->AtkValuesSpan.ToArray().Select(v => v.Int));

        Assert.Equal(5, addon->OperationGuides.Length);
        // AreSame proves the addon's OperationGuides is the base window's memory, not a copy.
        Assert.True(Unsafe.AreSame(ref addon->OperationGuides[4], ref unitBase->OperationGuides[4]));
    }

    [Fact]
    public void RenamingAnAddonEndsTheNameAndRefusesOneThatLeavesNoRoomForTheZero()
    {
        var addon = Game.OpenWindow<AddonTeleport>("Teleport");
        addon->NameString = "TeleportWindow";
        addon->NameString = "ab";
        // The shorter name is read back alone, so a zero was written after "ab". Without it,
        // leftover bytes of "TeleportWindow" would follow.
        Assert.Equal("ab", addon->NameString);

        var before = addon->AtkUnitBase.Name.ToArray();
        // Each 'é' is two UTF-8 bytes, so this name is 32 bytes. The test expects it to be refused
        // with ArgumentException and leave Name byte-for-byte as it was.
        Assert.Throws<ArgumentException>(() => addon->NameString = new string('é', 16));
        Assert.Equal(before, addon->AtkUnitBase.Name.ToArray());
    }

    [Fact]
    public void AnAddonFindsItsNodesAndFiresCallbacksThroughTheWindow()
    {
        var addon = Game.OpenWindow<AddonSelectYesno>("SelectYesno");
        var window = Game.Window(addon);
        var node = Game.Image.Alloc(0x10);
        window.Nodes[4] = node;
        Assert.Equal(node, (nint)addon->GetTextNodeById(4));
        // Node id 5 is not in window.Nodes, so GetValueOrDefault gives zero, which the addon
        // returns as null.
        Assert.True(addon->GetTextNodeById(5) == null);

        // Visibility is set first so that the close flag on the second callback is what turns it
        // off.
        addon->IsVisible = true;
        Assert.True(addon->FireCallbackInt(3));
        var values = stackalloc AtkValue[2] { new() { Type = ValueType.Int, Int = 8 }, new() { Type = ValueType.Int, Int = 9 } };
        Assert.True(addon->FireCallback(2, values, close: true));
        // The callbacks are recorded in order: FireCallbackInt as one value, then the two values
        // passed explicitly.
        Assert.Equal([[3], [8, 9]], window.Callbacks.Select(c => c.Select(v => v.Int).ToArray()));
        Assert.False(addon->IsVisible);
    }

    [Fact]
    public void NamesReachTheGameAsZeroTerminatedUtf8FromStringsAndSpans()
    {
        var addon = Game.OpenWindow<AddonSelectYesno>("SelectYesno");
        var window = Game.Window(addon);
        var longName = new string('é', 300);
        short width, height;

        Assert.True(addon->LoadUldByName(longName));
        Assert.Equal(Encoding.UTF8.GetBytes(longName), window.Uld);
        Assert.True(addon->LoadUldByName("SelectYesno"u8));
        Assert.Equal("SelectYesno"u8.ToArray(), window.Uld);

        Assert.True(addon->LoadAddonConfig(&width, &height, "Yesnoé", true));
        Assert.Equal("Yesnoé"u8.ToArray(), window.ConfigLoaded);
        Assert.True(addon->LoadAddonConfig(&width, &height, "Yesno"u8, true));
        Assert.Equal("Yesno"u8.ToArray(), window.ConfigLoaded);

        addon->SaveAddonConfig(longName, false, false);
        Assert.Equal(Encoding.UTF8.GetBytes(longName), window.ConfigSaved);
        addon->SaveAddonConfig("Saved"u8, false, false);
        Assert.Equal("Saved"u8.ToArray(), window.ConfigSaved);
    }

    [Fact]
    public void AClassesStaticVirtualTableIsTheImagesTableAndItsSlotsReachTheGame()
    {
        // The library's resolved pointer must match the address that ResolutionTests.Follow reads
        // from the placed pattern. SetUpWindows made that pattern lead to a copy of the window
        // table.
        Assert.Equal(ResolutionTests.Follow(ResolutionTests.Placed(AddonCharacterClass.Addresses.StaticVirtualTable), 3), (nint)AddonCharacterClass.StaticVirtualTablePointer);

        var addon = Game.OpenWindow<AddonCharacterClass>("CharacterClass");
        Game.Window(addon).Scale = 1.5f;
        Assert.Equal(1.5f, AddonCharacterClass.StaticVirtualTablePointer->AtkUnitBaseVirtualTable.GetScale(&addon->AtkUnitBase));
    }
}
