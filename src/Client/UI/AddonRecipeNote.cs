/*
 * Describes the RecipeNote addon's native memory at fixed offsets, so its fields can be read in
 * place through a pointer.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.Attributes;
using BRAVOMEXClientStructs.BRAVOMEX.Common.Math;
using BRAVOMEXClientStructs.BRAVOMEX.Component.GUI;
using BRAVOMEXClientStructs.Interop.Generated;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI;

[GenerateInterop]
[Inherits<AtkUnitBase>]
[Addon("RecipeNote")]
[StructLayout(LayoutKind.Explicit, Size = 0x33E0)]
public unsafe partial struct AddonRecipeNote
{
    /// <summary>
    /// The base unit sits at offset zero, so a pointer to this struct is also valid as an
    /// AtkUnitBase pointer.
    /// </summary>
    [FieldOffset(0x0)] public AtkUnitBase AtkUnitBase;
    [FieldOffset(0x380)] public uint RecipeId;
    [FieldOffset(0x398)] public FixedSizeArray64<byte> HqOnlyMessage;
}
