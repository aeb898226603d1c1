namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

using Interop = InteropGenerator.Runtime;

// Client::UI::AddonActionDoubleCross
[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x310)]
[Addon("_ActionDoubleCrossL", "_ActionDoubleCrossR")]
public partial struct AddonActionDoubleCrossBase // not to be confused with AddonActionDoubleCross :)
{
    /// <summary>
    /// Displays help above hotbar if the mouse is hovering over any of the buttons for the corresponding hotbar. Index is the index of the help message.
    /// </summary>
    [UnscopedRef]
    public Span<AddonActionCross.HelpMessage> HotbarHelpL => MemoryMarshal.CreateSpan(ref _hotbarHelpL[0], 4);

    /// <summary>
    /// Holds the four help messages for the right hotbar, as HotbarHelpL does for the left; the
    /// span points into this struct, so it must not outlive it.
    /// </summary>
    [UnscopedRef]
    public Span<AddonActionCross.HelpMessage> HotbarHelpR => MemoryMarshal.CreateSpan(ref _hotbarHelpR[0], 4);

    [FieldOffset(0x238), FixedSizeArray] internal FixedSizeArray4<AddonActionCross.HelpMessage> _hotbarHelpL;
    [FieldOffset(0x23C), FixedSizeArray] internal FixedSizeArray4<AddonActionCross.HelpMessage> _hotbarHelpR;
}
