namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

/// <summary>
/// The cross hotbar window; only its help message type is used so far.
/// </summary>
public partial struct AddonActionCross
{
    /// <summary>
    /// One help message shown above a cross hotbar; its users read none of its fields.
    /// </summary>
    public struct HelpMessage;
}
