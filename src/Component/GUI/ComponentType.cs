namespace BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;

/// <summary>
/// The kind of a GUI component.
/// </summary>
public enum ComponentType : byte
{
    Base = 0,
    Button = 1,
    CheckBox = 2,
    RadioButton = 3,
    List = 4,
    ListItemRenderer = 5,
    ScrollBar = 6,
    DragDrop = 7,
    Map = 8,
    Multipurpose = 9,
    TextNode = 10,
}
