/*
 * Checks GUI component structs against the shared StandIn.Game. Each test makes a component with
 * NewComponent, calls a member, then reads back either the game's record through
 * Game.Component(...) or the struct's own fields. Covered are map node lookup, radio-button check
 * state, text handed over as UTF-8, and scroll-bar addresses. The last test uses the Follow and
 * Placed helpers imported from ResolutionTests to compare each resolved address with the place the
 * image records for its pattern.
 */
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using GameStandIn;
using static BRAVOMEXClientStructs.Tests.ResolutionTests;

namespace BRAVOMEXClientStructs.Tests;

public unsafe class ComponentTests
{
    [Fact]
    public void AMapLooksUpItsNodesThroughTheGame()
    {
        var map = StandIn.Game.NewComponent<AtkComponentMap>();
        var node = StandIn.Game.Image.Alloc(0x10);
        // Only id 7 is registered, so the lookup for id 8 must come back null.
        Game.Component(map).Nodes[7] = node;
        Assert.Equal(node, (nint)map->GetTextNodeById(7));
        Assert.True(map->GetTextNodeById(8) == null);
    }

    [Fact]
    public void ARadioButtonIsSelectedExactlyWhenItsButtonIsChecked()
    {
        var radio = StandIn.Game.NewComponent<AtkComponentRadioButton>();
        radio->AtkComponentButton.Flags = 1; // enabled, as the game sets it
        // IsSelected and IsChecked share one state, so setting one shows in the other, and
        // clearing the check must leave the enabled flag set just above.
        radio->IsSelected = true;
        Assert.True(radio->IsChecked);
        radio->IsChecked = false;
        Assert.False(radio->IsSelected);
        Assert.True(radio->IsEnabled);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(60)] // 600 bytes: past the stack buffer
    public void SetTextHandsTheGameZeroTerminatedUtf8(int repeats)
    {
        // Each repeat is 10 UTF-8 bytes, since the two-byte letter and the three-byte check mark
        // add three bytes to the seven characters, so 60 repeats give 600 bytes. The game's Text
        // is compared with the plain UTF-8 bytes, with no terminator.
        var text = string.Concat(Enumerable.Repeat("Näher ✓", repeats));
        var radio = StandIn.Game.NewComponent<AtkComponentRadioButton>();
        radio->SetText(text);
        Assert.Equal(Encoding.UTF8.GetBytes(text), Game.Component(radio).Text);
    }

    [Fact]
    public void SetCheckedReachesTheGame()
    {
        var radio = StandIn.Game.NewComponent<AtkComponentRadioButton>();
        radio->SetChecked(true);
        Assert.True(radio->IsChecked);
    }

    [Fact]
    public void TheScrollBarsFunctionsAndTableAreFoundWhereTheImageHoldsThem()
    {
        var setScrollPosition = AtkComponentScrollBar.Addresses.SetScrollPosition.Value;
        // Offset 1 steps past the call's one-byte opcode to its 32-bit displacement. The resolved
        // function is where that call leads.
        Assert.Equal(Follow(Placed(AtkComponentScrollBar.Addresses.SetScrollPosition), 1), setScrollPosition);
        Assert.Equal(0xC3, *(byte*)setScrollPosition); // the function spot the call leads to
        Assert.Equal(Follow(Placed(AtkComponentScrollBar.Addresses.SetContentNode), 1), AtkComponentScrollBar.Addresses.SetContentNode.Value);
        // The constructor resolves to the pattern's own place, with no displacement followed.
        Assert.Equal(Placed(AtkComponentScrollBar.Addresses.Ctor), AtkComponentScrollBar.Addresses.Ctor.Value);
        // The constructor's code loads the table too; the table's own place is the one found.
        var table = (nint)AtkComponentScrollBar.StaticVirtualTablePointer;
        // Offset 3 steps past the three-byte address-load prefix to its displacement.
        Assert.Equal(Follow(Placed(AtkComponentScrollBar.Addresses.StaticVirtualTable), 3), table);
        // The table lies at or past the end of the code part, which is the only range Resolve
        // scans.
        Assert.True(table >= (nint)StandIn.Game.Image.Base + GameImage.CodeSize);
    }
}
