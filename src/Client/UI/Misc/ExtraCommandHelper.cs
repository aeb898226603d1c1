/*
 * Gives access to the game's extra-command helper, found through UIModule, and to two game
 * functions that check whether a command id can run and then run it. Each call casts the address
 * held in Addresses to an unmanaged function pointer and passes this struct's own address first.
 * The methods should therefore be called on the instance from Instance(), not on a copy.
 */
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using InteropGenerator.Runtime;
namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
public unsafe partial struct ExtraCommandHelper
{
    /// <summary>
    /// Returns null when there is no UIModule. UIModule.Instance() is called twice, once for the
    /// null check and once to fetch the helper.
    /// </summary>
    public static ExtraCommandHelper* Instance() => UIModule.Instance() != null ? UIModule.Instance()->GetExtraCommandHelper() : null;

    /// <summary>
    /// Whether the game would run the extra command now.
    /// </summary>
    [MemberFunction("E8 ?? ?? ?? ?? 49 8B 4C 24 ?? 0F B6 E8")]
    public partial bool CanExecuteExtraCommand(int commandId);
    /// <summary>
    /// Passes the command id through unchanged and returns whatever bool the game function gives
    /// back. Calling ExecuteExtraCommand after a true result here is still up to the caller.
    /// </summary>
    public partial bool CanExecuteExtraCommand(int commandId)
        => ((delegate* unmanaged<ExtraCommandHelper*, int, bool>)Addresses.CanExecuteExtraCommand.Value)((ExtraCommandHelper*)Unsafe.AsPointer(ref this), commandId);

    /// <summary>
    /// Runs the extra command; the game tells whether it ran.
    /// </summary>
    [MemberFunction("E8 ?? ?? ?? ?? E9 ?? ?? ?? ?? 8B 8A ?? ?? ?? ?? E8")]
    public partial bool ExecuteExtraCommand(int commandId);
    public partial bool ExecuteExtraCommand(int commandId)
        => ((delegate* unmanaged<ExtraCommandHelper*, int, bool>)Addresses.ExecuteExtraCommand.Value)((ExtraCommandHelper*)Unsafe.AsPointer(ref this), commandId);

    /// <summary>
    /// Each Address pairs the member's full name with its byte pattern. The pattern here repeats
    /// the MemberFunction pattern with extra trailing wildcards.
    /// </summary>
    public static class Addresses
    {
        public static readonly Address CanExecuteExtraCommand = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc.ExtraCommandHelper.CanExecuteExtraCommand", "E8 ?? ?? ?? ?? 49 8B 4C 24 ?? 0F B6 E8 ?? ?? ??", [1], [5515582432994132200, 999486849060], [18446742974197924095, 1099511562495], 0);
        public static readonly Address ExecuteExtraCommand = new("BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc.ExtraCommandHelper.ExecuteExtraCommand", "E8 ?? ?? ?? ?? E9 ?? ?? ?? ?? 8B 8A ?? ?? ?? ?? E8 ?? ?? ?? ?? ?? ?? ??", [1], [256186209272040, 2324365312, 232], [280375465083135, 4294901760, 255], 0);
    }
}
