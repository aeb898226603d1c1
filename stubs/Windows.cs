// Stand-in for the game: its windows (addons). A stand-in window is a block of an addon's size
// whose virtual table holds the plain functions below, doing the game's part simply: they answer
// from the nodes the window holds and record what they receive, so a caller can check it.
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.BRAVOMEX.Client.UI;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;

namespace GameStandIn;

public sealed unsafe partial class Game
{
    private static readonly Dictionary<nint, StandInWindow> Windows = [];
    private AtkUnitBaseVirtualTable* _windowTable;

    partial void SetUpWindows()
    {
        _windowTable = Image.Alloc<AtkUnitBaseVirtualTable>();
        _windowTable->GetScale = &GetScale;
        _windowTable->SetSize = &SetSize;
        _windowTable->GetNodeById = &GetNodeById;
        _windowTable->GetComponentByNodeId = &GetComponentByNodeId;
        _windowTable->FireCallback = &FireCallback;
        _windowTable->SetAtkValues = &SetAtkValues;
        _windowTable->LoadUldByName = &LoadUldByName;
        _windowTable->LoadAddonConfig = &LoadAddonConfig;
        _windowTable->SaveAddonConfig = &SaveAddonConfig;
        // The classes whose static virtual table the library reads begin theirs with the window's.
        foreach (var address in new[] { AddonCharacterClass.Addresses.StaticVirtualTable, AddonRaceChocoboResult.Addresses.StaticVirtualTable, AddonFlyText.Addresses.StaticVirtualTable })
        {
            var table = (AtkUnitBaseVirtualTable*)Image.Alloc(0x200);
            *table = *_windowTable;
            _targets[address.Name] = (nint)table;
        }
    }

    /// <summary>
    /// Opens a window of <typeparamref name="T"/>'s size named <paramref name="name"/>, loaded,
    /// with the window virtual table.
    /// </summary>
    public T* OpenWindow<T>(string name) where T : unmanaged
    {
        var unitBase = (AtkUnitBase*)Image.Alloc(sizeof(T));
        unitBase->VirtualTable = _windowTable;
        unitBase->NameString = name;
        unitBase->LoadState = AtkUnitBaseLoadState.Loaded;
        Windows[(nint)unitBase] = new StandInWindow();
        return (T*)unitBase;
    }

    /// <summary>
    /// What the game keeps of the window at <paramref name="addon"/>.
    /// </summary>
    public static StandInWindow Window(void* addon) => Windows[(nint)addon];

    [UnmanagedCallersOnly]
    private static float GetScale(AtkUnitBase* unitBase) => Window(unitBase).Scale;

    [UnmanagedCallersOnly]
    private static void SetSize(AtkUnitBase* unitBase, ushort width, ushort height) => Window(unitBase).Size = (width, height);

    [UnmanagedCallersOnly]
    private static AtkResNode* GetNodeById(AtkUnitBase* unitBase, uint nodeId) =>
        (AtkResNode*)Window(unitBase).Nodes.GetValueOrDefault(nodeId);

    [UnmanagedCallersOnly]
    private static AtkComponentBase* GetComponentByNodeId(AtkUnitBase* unitBase, uint nodeId) =>
        (AtkComponentBase*)Window(unitBase).Components.GetValueOrDefault(nodeId);

    [UnmanagedCallersOnly]
    private static bool FireCallback(AtkUnitBase* unitBase, uint valueCount, AtkValue* values, bool close)
    {
        Window(unitBase).Callbacks.Add(new ReadOnlySpan<AtkValue>(values, (int)valueCount).ToArray());
        if (close)
            unitBase->IsVisible = false;
        return true;
    }

    [UnmanagedCallersOnly]
    private static bool SetAtkValues(AtkUnitBase* unitBase, uint valueCount, AtkValue* values)
    {
        var copy = (AtkValue*)NativeMemory.Alloc(valueCount, (nuint)sizeof(AtkValue));
        new ReadOnlySpan<AtkValue>(values, (int)valueCount).CopyTo(new Span<AtkValue>(copy, (int)valueCount));
        unitBase->AtkValues = copy;
        unitBase->AtkValuesCount = (ushort)valueCount;
        return true;
    }

    [UnmanagedCallersOnly]
    private static bool LoadUldByName(AtkUnitBase* unitBase, CStringPointer name, byte a3, uint a4)
    {
        Window(unitBase).Uld = Read(name);
        unitBase->WasLoadUldByNameCalled = true;
        return true;
    }

    [UnmanagedCallersOnly]
    private static bool LoadAddonConfig(AtkUnitBase* unitBase, short* outWidth, short* outHeight, CStringPointer name, bool isInitialLoad)
    {
        var window = Window(unitBase);
        window.ConfigLoaded = Read(name);
        *outWidth = (short)window.Size.Width;
        *outHeight = (short)window.Size.Height;
        return true;
    }

    [UnmanagedCallersOnly]
    private static void SaveAddonConfig(AtkUnitBase* unitBase, CStringPointer name, bool a2, bool a3) => Window(unitBase).ConfigSaved = Read(name);

    /// <summary>
    /// The bytes the game reads from a zero-terminated string, without the zero.
    /// </summary>
    private static byte[] Read(CStringPointer text) => MemoryMarshal.CreateReadOnlySpanFromNullTerminated(text.Value).ToArray();
}

/// <summary>
/// The game's side of one stand-in window.
/// </summary>
public sealed class StandInWindow
{
    /// <summary>
    /// The window's nodes and the components of its component nodes, by node id.
    /// </summary>
    public Dictionary<uint, nint> Nodes { get; } = [];
    public Dictionary<uint, nint> Components { get; } = [];
    public float Scale { get; set; } = 1;
    public (ushort Width, ushort Height) Size { get; set; }
    /// <summary>
    /// The values of each callback fired, in order.
    /// </summary>
    public List<AtkValue[]> Callbacks { get; } = [];
    /// <summary>
    /// The names handed to LoadUldByName, LoadAddonConfig and SaveAddonConfig, as the bytes read up to the zero.
    /// </summary>
    public byte[]? Uld { get; set; }
    public byte[]? ConfigLoaded { get; set; }
    public byte[]? ConfigSaved { get; set; }
}
