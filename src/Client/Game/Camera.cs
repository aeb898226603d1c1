namespace BRAVOMEXClientStructs.BRAVOMEX.Client.Game;

/// <summary>
/// A camera that holds its <see cref="CameraBase"/> at the start, the base of
/// <see cref="Camera3"/> and <see cref="SpectatorCamera"/>.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public partial struct Camera
{
    [FieldOffset(0x0)] public CameraBase CameraBase;
}
