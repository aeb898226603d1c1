namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop(isAddress: false)]
[StructLayout(LayoutKind.Explicit, Size = 0x1878)]
[Addon("ActionMenu")]
public partial struct AddonActionMenu {
    /// <summary>
    /// Shared by the three tabs, all non-set content slots will be blank.
    /// </summary>
    [UnscopedRef] public Span<ActionInfo> Actions => MemoryMarshal.CreateSpan(ref _actions[0], 80);
}
