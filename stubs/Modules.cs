// Stand-in for the game: its UI module and agent module, which the game keeps in its image, with
// the UI modules and agents they hand out; an invitation list, the two Excel modules, the system
// config, and the spots of the text module's two functions. Their virtual tables hold plain
// functions that do the game's part simply and keep what they are handed in ModuleCalls.
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Agent;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Info;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Component.Excel;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Configuration;
using BRAVOMEXClientStructs.BRAVOMEX.Component.Text;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using ComponentExcelModuleInterface = BRAVOMEXClientStructs.BRAVOMEX.Component.Excel.ExcelModuleInterface;
using ComponentExcelModuleInterfaceVirtualTable = BRAVOMEXClientStructs.BRAVOMEX.Component.Excel.ExcelModuleInterfaceVirtualTable;

namespace GameStandIn;

public sealed unsafe partial class Game
{
    /// <summary>The UI module the game keeps in its image, with the modules it hands out.</summary>
    public UIModuleObject* UI { get; private set; }

    /// <summary>The agent module the game keeps in its image.</summary>
    public AgentModule* Agents { get; private set; }

    /// <summary>The shop agent, with three items to receive and no cost list.</summary>
    public AgentShop* Shop { get; private set; }

    public InfoProxyInvitedList* InvitedList { get; private set; }
    public ExcelModuleObject* Excel { get; private set; }
    public ComponentExcelModuleObject* ComponentExcel { get; private set; }
    public ConfigObject* Config { get; private set; }

    /// <summary>Where the text module's functions start in the code part.</summary>
    public nint EncodeMacroFunction { get; private set; }
    public nint ProcessMacroCodeFunction { get; private set; }

    partial void SetUpModules()
    {
        var ui = Image.Alloc<UIModuleObject>();
        var uiTable = Image.Alloc<UIModuleVirtualTable>();
        ui->UIModule.VirtualTable = uiTable;
        uiTable->GetExtraCommandHelper = &GetExtraCommandHelper;
        uiTable->GetFieldMarkerModule = &GetFieldMarkerModule;
        uiTable->GetFishingModule = &GetFishingModule;
        uiTable->GetFlagStatusModule = &GetFlagStatusModule;
        uiTable->GetGroupPoseModule = &GetGroupPoseModule;
        uiTable->GetGroupPoseStampModule = &GetGroupPoseStampModule;
        uiTable->GetRecipeFavoriteModule = &GetRecipeFavoriteModule;
        uiTable->GetRecommendEquipModule = &GetRecommendEquipModule;
        uiTable->GetRetainerCommentModule = &GetRetainerCommentModule;
        uiTable->GetRetainerTaskDataModule = &GetRetainerTaskDataModule;
        uiTable->GetTermFilterModule = &GetTermFilterModule;
        uiTable->GetUiSavePackModule = &GetUiSavePackModule;
        uiTable->GetVVDActionModule = &GetVVDActionModule;
        ui->ExtraCommandHelper = Image.Alloc<ExtraCommandHelper>();
        ui->FieldMarkerModule = Image.Alloc<FieldMarkerModule>();
        ui->FishingModule = Image.Alloc<FishingModule>();
        ui->FlagStatusModule = Image.Alloc<FlagStatusModule>();
        ui->GroupPoseModule = Image.Alloc<GroupPoseModule>();
        ui->GroupPoseStampModule = Image.Alloc<GroupPoseStampModule>();
        ui->RecipeFavoriteModule = Image.Alloc<RecipeFavoriteModule>();
        ui->RecommendEquipModule = Image.Alloc<RecommendEquipModule>();
        ui->RetainerTaskDataModule = Image.Alloc<RetainerTaskDataModule>();
        ui->TermFilterModule = Image.Alloc<TermFilterModule>();
        ui->VVDActionModule = Image.Alloc<VVDActionModule>();

        var comments = Image.Alloc<RetainerCommentModule>();
        comments->VirtualTable = Image.Alloc<RetainerCommentModuleVirtualTable>();
        comments->VirtualTable->SetComment = &SetComment;
        ui->RetainerCommentModule = comments;

        var savePack = Image.Alloc<UiSavePackObject>();
        savePack->Module.VirtualTable = Image.Alloc<UiSavePackModuleVirtualTable>();
        savePack->Module.VirtualTable->GetSegment = &GetSegment;
        for (var i = 0; i < 8; i++)
            savePack->Segments[i] = Image.Alloc(0x10);
        ui->UiSavePackModule = &savePack->Module;
        UI = ui;
        _targets[UIModule.Addresses.Instance.Name] = (nint)ui;

        var agents = Image.Alloc<AgentModule>();
        var shop = Image.Alloc<AgentShop>();
        shop->ItemReceive = (AgentShop.ShopItem*)Image.Alloc(3 * sizeof(AgentShop.ShopItem));
        shop->ItemReceiveCount = 3;
        // No cost list, but the count of an earlier one is still there.
        shop->ItemCostCount = 2;
        agents->AgentsSpan[(int)AgentId.Shop] = (AgentInterface*)shop;
        agents->AgentsSpan[(int)AgentId.Status] = (AgentInterface*)Image.Alloc<AgentStatus>();
        agents->AgentsSpan[(int)AgentId.ScreenLog] = (AgentInterface*)Image.Alloc<AgentScreenLog>();
        agents->AgentsSpan[(int)AgentId.ScenarioTree] = (AgentInterface*)Image.Alloc<AgentScenarioTree>();
        agents->AgentsSpan[(int)AgentId.SatisfactionSupply] = (AgentInterface*)Image.Alloc<AgentSatisfactionSupply>();
        agents->AgentsSpan[(int)AgentId.SatisfactionSupplyResult] = (AgentInterface*)Image.Alloc<AgentSatisfactionSupplyResult>();
        // The submersible exploration agent is absent: its slot stays null.
        Agents = agents;
        Shop = shop;
        _targets[AgentModule.Addresses.Instance.Name] = (nint)agents;

        InvitedList = Image.Alloc<InfoProxyInvitedList>();
        InvitedList->VirtualTable = Image.Alloc<InfoProxyInvitedListVirtualTable>();
        InvitedList->VirtualTable->RespondToInvitation = &RespondToInvitation;

        Excel = Image.Alloc<ExcelModuleObject>();
        Excel->Module.VirtualTable = Image.Alloc<ExcelModuleInterfaceVirtualTable>();
        Excel->Module.VirtualTable->GetSheetByName = &GetSheetByName;
        Excel->Module.VirtualTable->LoadSheet = &LoadSheet;
        Excel->Sheet = Image.Alloc<ExcelSheet>();
        ComponentExcel = Image.Alloc<ComponentExcelModuleObject>();
        ComponentExcel->Module.VirtualTable = Image.Alloc<ComponentExcelModuleInterfaceVirtualTable>();
        ComponentExcel->Module.VirtualTable->GetSheetByName = &GetComponentSheetByName;
        ComponentExcel->Sheet = Image.Alloc<ExcelSheet>();

        Config = Image.Alloc<ConfigObject>();
        Config->SystemConfig.ConfigBase.VirtualTable = Image.Alloc<ConfigBaseVirtualTable>();
        Config->SystemConfig.ConfigBase.VirtualTable->GetConfigOption = &GetConfigOption;
        Config->Entries = (ConfigEntry*)Image.Alloc(16 * sizeof(ConfigEntry));

        EncodeMacroFunction = _targets[TextModuleInterface.Addresses.EncodeMacro.Name] = Image.Function();
        ProcessMacroCodeFunction = _targets[TextModuleInterface.Addresses.ProcessMacroCode.Name] = Image.Function();
    }

    [UnmanagedCallersOnly] private static ExtraCommandHelper* GetExtraCommandHelper(UIModule* ui) => ((UIModuleObject*)ui)->ExtraCommandHelper;
    [UnmanagedCallersOnly] private static FieldMarkerModule* GetFieldMarkerModule(UIModule* ui) => ((UIModuleObject*)ui)->FieldMarkerModule;
    [UnmanagedCallersOnly] private static FishingModule* GetFishingModule(UIModule* ui) => ((UIModuleObject*)ui)->FishingModule;
    [UnmanagedCallersOnly] private static FlagStatusModule* GetFlagStatusModule(UIModule* ui) => ((UIModuleObject*)ui)->FlagStatusModule;
    [UnmanagedCallersOnly] private static GroupPoseModule* GetGroupPoseModule(UIModule* ui) => ((UIModuleObject*)ui)->GroupPoseModule;
    [UnmanagedCallersOnly] private static GroupPoseStampModule* GetGroupPoseStampModule(UIModule* ui) => ((UIModuleObject*)ui)->GroupPoseStampModule;
    [UnmanagedCallersOnly] private static RecipeFavoriteModule* GetRecipeFavoriteModule(UIModule* ui) => ((UIModuleObject*)ui)->RecipeFavoriteModule;
    [UnmanagedCallersOnly] private static RecommendEquipModule* GetRecommendEquipModule(UIModule* ui) => ((UIModuleObject*)ui)->RecommendEquipModule;
    [UnmanagedCallersOnly] private static RetainerCommentModule* GetRetainerCommentModule(UIModule* ui) => ((UIModuleObject*)ui)->RetainerCommentModule;
    [UnmanagedCallersOnly] private static RetainerTaskDataModule* GetRetainerTaskDataModule(UIModule* ui) => ((UIModuleObject*)ui)->RetainerTaskDataModule;
    [UnmanagedCallersOnly] private static TermFilterModule* GetTermFilterModule(UIModule* ui) => ((UIModuleObject*)ui)->TermFilterModule;
    [UnmanagedCallersOnly] private static UiSavePackModule* GetUiSavePackModule(UIModule* ui) => ((UIModuleObject*)ui)->UiSavePackModule;
    [UnmanagedCallersOnly] private static VVDActionModule* GetVVDActionModule(UIModule* ui) => ((UIModuleObject*)ui)->VVDActionModule;

    [UnmanagedCallersOnly]
    private static void SetComment(RetainerCommentModule* module, ulong retainerId, CStringPointer comment)
    {
        ModuleCalls.RetainerId = retainerId;
        ModuleCalls.Comment = Marshal.PtrToStringUTF8((nint)comment.Value);
    }

    [UnmanagedCallersOnly]
    private static nint GetSegment(UiSavePackModule* module, byte segment) => ((UiSavePackObject*)module)->Segments[segment];

    [UnmanagedCallersOnly]
    private static bool RespondToInvitation(InfoProxyInvitedList* list, CStringPointer inviterName, bool accept)
    {
        ModuleCalls.InviterName = Marshal.PtrToStringUTF8((nint)inviterName.Value);
        ModuleCalls.Accept = accept;
        return true;
    }

    [UnmanagedCallersOnly]
    private static ExcelSheet* GetSheetByName(ExcelModuleInterface* module, CStringPointer sheetName)
    {
        ModuleCalls.SheetName = Marshal.PtrToStringUTF8((nint)sheetName.Value);
        return ((ExcelModuleObject*)module)->Sheet;
    }

    [UnmanagedCallersOnly]
    private static void LoadSheet(ExcelModuleInterface* module, CStringPointer sheetName, byte a3, byte a4)
    {
        ModuleCalls.SheetName = Marshal.PtrToStringUTF8((nint)sheetName.Value);
        ModuleCalls.LoadSheetArguments = (a3, a4);
    }

    [UnmanagedCallersOnly]
    private static ExcelSheet* GetComponentSheetByName(ComponentExcelModuleInterface* module, CStringPointer sheetName)
    {
        ModuleCalls.SheetName = Marshal.PtrToStringUTF8((nint)sheetName.Value);
        return ((ComponentExcelModuleObject*)module)->Sheet;
    }

    [UnmanagedCallersOnly]
    private static ConfigEntry* GetConfigOption(ConfigBase* config, uint index) => ((ConfigObject*)config)->Entries + index;
}

/// <summary>The stand-in's UI module: the library's UIModule, then the modules it hands out.</summary>
public unsafe struct UIModuleObject
{
    public UIModule UIModule;
    public ExtraCommandHelper* ExtraCommandHelper;
    public FieldMarkerModule* FieldMarkerModule;
    public FishingModule* FishingModule;
    public FlagStatusModule* FlagStatusModule;
    public GroupPoseModule* GroupPoseModule;
    public GroupPoseStampModule* GroupPoseStampModule;
    public RecipeFavoriteModule* RecipeFavoriteModule;
    public RecommendEquipModule* RecommendEquipModule;
    public RetainerCommentModule* RetainerCommentModule;
    public RetainerTaskDataModule* RetainerTaskDataModule;
    public TermFilterModule* TermFilterModule;
    public UiSavePackModule* UiSavePackModule;
    public VVDActionModule* VVDActionModule;
}

/// <summary>The stand-in's save pack: the library's module, then where each segment's data is.</summary>
public struct UiSavePackObject
{
    public UiSavePackModule Module;
    public FixedSizeArray8<nint> Segments;
}

/// <summary>The stand-in's Excel module: the library's module, then the sheet it hands out.</summary>
public unsafe struct ExcelModuleObject
{
    public ExcelModuleInterface Module;
    public ExcelSheet* Sheet;
}

/// <summary>The stand-in's other Excel module, likewise.</summary>
public unsafe struct ComponentExcelModuleObject
{
    public ComponentExcelModuleInterface Module;
    public ExcelSheet* Sheet;
}

/// <summary>The stand-in's system config: the library's SystemConfig, then its entries.</summary>
public unsafe struct ConfigObject
{
    public SystemConfig SystemConfig;
    public ConfigEntry* Entries;
}

/// <summary>What the stand-in's functions were last handed.</summary>
public static class ModuleCalls
{
    public static string? InviterName;
    public static bool Accept;
    public static string? SheetName;
    public static (byte A3, byte A4) LoadSheetArguments;
    public static ulong RetainerId;
    public static string? Comment;
}
