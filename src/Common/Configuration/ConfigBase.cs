namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Configuration;

/// <summary>
/// The part every configuration of the game starts with; the game looks its options up.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 0x8)]
public unsafe struct ConfigBase
{
    [FieldOffset(0x0)] public ConfigBaseVirtualTable* VirtualTable;

    /// <summary>
    /// The game's config option at <paramref name="index"/>.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ConfigEntry* GetConfigOption(uint index) => VirtualTable->GetConfigOption((ConfigBase*)Unsafe.AsPointer(ref this), index);
}

/// <summary>The game's virtual table of ConfigBase; the game fills the slots.</summary>
[StructLayout(LayoutKind.Explicit)]
public unsafe struct ConfigBaseVirtualTable
{
    [FieldOffset(0x0)] public delegate* unmanaged<ConfigBase*, uint, ConfigEntry*> GetConfigOption;
}
