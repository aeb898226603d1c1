/*
 * Tests module and agent structs against the shared StandIn game. Instance() accessors are
 * compared with the pointers the game holds, string properties are written and read back, and
 * wrapper methods are called so that ModuleCalls shows what reached the game. ModuleCalls keeps
 * only the most recent call, so each test asserts right after its own call. The empty-image test
 * resolves every address over a zeroed buffer, and it must resolve back over the real image in
 * finally because every later test relies on the static addresses.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;
using BRAVOMEXClientStructs.BRAVOMEX.Component.Text;
using GameStandIn;

namespace BRAVOMEXClientStructs.Tests;

public unsafe class ModuleTests
{
    /// <summary>
    /// StandIn.Game is created once and shared by all tests, so state written here can carry into
    /// other tests.
    /// </summary>
    private static Game Game => StandIn.Game;

    [Fact]
    public void FieldMarkerModule_ComesFromTheUIModule_WithItsPresetsAfterTheHeader()
    {
        var module = FieldMarkerModule.Instance();

        Assert.True(module == Game.UI->FieldMarkerModule);
        Assert.Equal(30, module->Presets.Length);
        // The presets start right after the UserFileEvent header, at an offset equal to that
        // header's size.
        Assert.True(Unsafe.AsPointer(ref module->Presets[0]) == (byte*)module + sizeof(UserFileEvent));
    }

    [Fact]
    public void FileNameString_RoundTripsInTwelveBytes_AndLeavesTheEntriesAlone()
    {
        var module = TermFilterModule.Instance();
        // Filling the first entry's term with 'x' makes any file-name write that spills past its
        // field show up in the final check.
        module->TermFilters[0].Term.Fill((byte)'x');

        // The longer name is written first so that a leftover tail would show when "tf" is read
        // back. "termfilter1" at 11 bytes fits, while the 12-byte name is refused with
        // ArgumentException and leaves "tf" in place.
        module->FileNameString = "termfilter1";
        module->FileNameString = "tf";
        Assert.Throws<ArgumentException>(() => module->FileNameString = "termfilter12");

        Assert.Equal("tf", module->FileNameString);
        // IndexOfAnyExcept returns -1 only when every byte is still 'x'.
        Assert.Equal(-1, module->TermFilters[0].Term.IndexOfAnyExcept((byte)'x'));
    }

    [Fact]
    public void RetainerCommentModule_HoldsComments_AndHandsTheGameANewOne()
    {
        var module = RetainerCommentModule.Instance();

        module->Retainers[9].CommentString = "Sells crystals";
        // The u8 literal carries its own zero, and the recorded comment reads as the text without
        // it.
        module->SetComment(42, "Back soon\0"u8);

        Assert.Equal("Sells crystals", module->Retainers[9].CommentString);
        Assert.Equal(42ul, ModuleCalls.RetainerId);
        Assert.Equal("Back soon", ModuleCalls.Comment);
    }

    [Fact]
    public void UiSavePackModule_GetSegment_ReturnsTheGamesSegment()
    {
        var module = UiSavePackModule.Instance();

        // Casting the module to UiSavePackObject reads the segment array directly, so GetSegment
        // must return the pointer stored at index 3.
        Assert.Equal(((UiSavePackObject*)module)->Segments[3], module->GetSegment((UiSavePackModule.DataSegment)3));
    }

    [Fact]
    public void AgentShop_ComesFromTheAgentModule_WithItsItemSpans()
    {
        var shop = AgentShop.Instance();

        Assert.True(shop == Game.Shop);
        Assert.Equal(3, shop->ItemReceiveSpan.Length);
        // The receive span starts at the ItemReceive pointer and holds three items. The cost span
        // is empty here.
        Assert.True(Unsafe.AsPointer(ref shop->ItemReceiveSpan[0]) == shop->ItemReceive);
        Assert.True(shop->ItemCostSpan.IsEmpty);
    }

    [Fact]
    public void GetAgentByInternalId_GivesNullForAnEmptySlot_AndThrowsPastTheEnd()
    {
        // This agent's slot is empty in the StandIn game, so Instance gives null rather than
        // throwing.
        Assert.True(AgentSubmersibleExploration.Instance() == null);
        // An id equal to the slot count is one past the last slot, and the lookup throws instead
        // of returning null.
        Assert.Throws<IndexOutOfRangeException>(() => AgentModule.Instance()->GetAgentByInternalId((AgentId)AgentModule.Instance()->AgentsSpan.Length));
    }

    [Fact]
    public void Instances_AreNull_WhileTheGameHoldsNoModules()
    {
        var game = Game;
        // A zeroed buffer the size of the code part matches no pattern, so the addresses resolve
        // to nothing and the Instance accessors give null.
        var empty = (byte*)NativeMemory.AllocZeroed(GameImage.CodeSize);
        try
        {
            StandIn.Resolve(empty);
            Assert.True(FieldMarkerModule.Instance() == null);
            Assert.True(AgentShop.Instance() == null);
        }
        finally
        {
            // Resolves back over the real image before freeing the buffer, so later tests see the
            // real addresses even after a failed assertion.
            StandIn.Resolve(game.Image.Base);
            NativeMemory.Free(empty);
        }
    }

    [Fact]
    public void RespondToInvitation_HandsTheGameTheZeroTerminatedName()
    {
        Assert.True(Game.InvitedList->RespondToInvitation("Ann Ymous", true));

        Assert.Equal("Ann Ymous", ModuleCalls.InviterName);
        Assert.True(ModuleCalls.Accept);
    }

    [Fact]
    public void RespondToInvitation_NamesPast511Bytes_TakeTheHeapBufferWhole()
    {
        // 256 two-byte letters make 512 UTF-8 bytes, one past 511, so the name takes the heap
        // buffer. The check shows it arrives in full.
        var name = new string('é', 256);

        Game.InvitedList->RespondToInvitation(name, false);

        Assert.Equal(name, ModuleCalls.InviterName);
    }

    [Fact]
    public void Excel_GetSheetByNameAndLoadSheet_ReachTheGameWithTheName()
    {
        var excel = Game.Excel;
        var other = Game.ComponentExcel;

        // The game returns its sheet pointer and records the name it was given.
        Assert.True(excel->Module.GetSheetByName("Item") == excel->Sheet);
        Assert.Equal("Item", ModuleCalls.SheetName);
        excel->Module.LoadSheet("Action", 1, 2);
        Assert.Equal("Action", ModuleCalls.SheetName);
        Assert.Equal(((byte)1, (byte)2), ModuleCalls.LoadSheetArguments);
        // The u8 overload passes a literal with its own terminator, and ModuleCalls still sees the
        // name without it.
        Assert.True(other->Module.GetSheetByName("Quest\0"u8) == other->Sheet);
        Assert.Equal("Quest", ModuleCalls.SheetName);
    }

    [Fact]
    public void ExcelModuleInterface_HasItsDeclaredSize()
    {
        Assert.Equal(0x8, sizeof(ExcelModuleInterface));
    }

    [Fact]
    public void TextModule_Functions_ResolveToThePlacesTheImageHolds()
    {
        Assert.Equal(Game.EncodeMacroFunction, TextModuleInterface.Addresses.EncodeMacro.Value);
        Assert.Equal(Game.ProcessMacroCodeFunction, TextModuleInterface.Addresses.ProcessMacroCode.Value);
    }

    [Fact]
    public void SystemConfig_GetConfigOption_ReturnsTheEntryAtThatIndex()
    {
        var config = Game.Config;

        // Index 5 is expected at Entries + 5, which is five entries past the start of the array,
        // scaled by the entry size.
        Assert.True(config->SystemConfig.GetConfigOption(5) == config->Entries + 5);
    }
}
