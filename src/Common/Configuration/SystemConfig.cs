using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Interop;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Common.Configuration;

/// <summary>
/// System configuration.
/// </summary>
[GenerateInterop]
[StructLayout(LayoutKind.Explicit, Size = 1104)]
public unsafe partial struct SystemConfig {
    [FieldOffset(0x0)] public ConfigBase ConfigBase;

    /// <summary>
    /// Gets the config option with the specified index.
    /// </summary>
    /// <param name="index">The index of the config option.</param>
    /// <returns>A pointer to the config option.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public ConfigEntry* GetConfigOption(uint index)
        => ConfigBase.GetConfigOption(index);
}
