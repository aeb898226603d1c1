namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

/// <summary>
/// The 0x40-byte header of a UI module that the game saves to a file. Its first 8 bytes hold the
/// module's virtual-table pointer; the file's name is a zero-terminated UTF-8 name of 12 bytes.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x40)]
public struct UserFileEvent
{
    [FieldOffset(0x8), FixedSizeArray] internal FixedSizeArray12<byte> _fileName;
}
