// Stand-in for the game: the GUI components inside its windows. A stand-in component is a block of
// a component's size whose virtual table (a button's, which begins with the base component's)
// holds the plain functions below, doing the game's part simply: they answer from the nodes the
// component holds, keep the text a button is handed and set its checked state.
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using InteropGenerator.Runtime;

namespace GameStandIn;

public sealed unsafe partial class Game
{
    private static readonly Dictionary<nint, StandInComponent> Parts = [];
    private AtkComponentButtonVirtualTable* _componentTable;

    /// <summary>
    /// A new component of <typeparamref name="T"/>'s size in the image, with the component virtual table.
    /// </summary>
    public T* NewComponent<T>() where T : unmanaged
    {
        if (_componentTable == null)
        {
            _componentTable = Image.Alloc<AtkComponentButtonVirtualTable>();
            _componentTable->AtkComponentBaseVirtualTable.GetNodeById = &GetNodeById;
            _componentTable->SetText = &SetText;
            _componentTable->SetChecked = &SetChecked;
        }
        var component = (AtkComponentBase*)Image.Alloc(sizeof(T));
        component->VirtualTable = &_componentTable->AtkComponentBaseVirtualTable;
        Parts[(nint)component] = new StandInComponent();
        return (T*)component;
    }

    /// <summary>
    /// What the game keeps of the component at <paramref name="component"/>.
    /// </summary>
    public static StandInComponent Component(void* component) => Parts[(nint)component];

    [UnmanagedCallersOnly]
    private static AtkResNode* GetNodeById(AtkComponentBase* component, uint id) =>
        (AtkResNode*)Component(component).Nodes.GetValueOrDefault(id);

    [UnmanagedCallersOnly]
    private static void SetText(AtkComponentButton* button, CStringPointer text) =>
        Component(button).Text = Read(text);

    [UnmanagedCallersOnly]
    private static void SetChecked(AtkComponentButton* button, bool isChecked) => button->IsChecked = isChecked;
}

/// <summary>
/// The game's side of one stand-in component.
/// </summary>
public sealed class StandInComponent
{
    /// <summary>
    /// The component's nodes, by node id.
    /// </summary>
    public Dictionary<uint, nint> Nodes { get; } = [];
    /// <summary>
    /// The text last handed to SetText, as the bytes read up to the zero.
    /// </summary>
    public byte[]? Text { get; set; }
}
