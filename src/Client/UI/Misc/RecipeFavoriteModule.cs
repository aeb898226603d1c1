/*
 * Gives typed access to a game-owned block that starts with a UserFileEvent. It exposes the
 * block's file name as raw bytes or as a UTF-8 string, plus eight crafting-type groups of ten
 * four-byte recipe entries. Instance() reaches the block through UIModule, and every span views
 * that same memory in place, so writes land in the game's data.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x190)]
public unsafe partial struct RecipeFavoriteModule
{
    [FieldOffset(0x0)] public UserFileEvent UserFileEvent;

    /// <summary>
    /// Returns null when UIModule.Instance() is null; otherwise it passes on the pointer that
    /// UIModule returns, unchanged.
    /// </summary>
    public static RecipeFavoriteModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetRecipeFavoriteModule() : null;
    }

    /// <summary>
    /// Eight groups of 0x28 bytes start at 0x40 and end at 0x180, inside the 0x190-byte block.
    /// </summary>
    [FieldOffset(0x40)] private FixedSizeArray8<CraftingTypeEntry> _craftingTypes;
    [UnscopedRef] public Span<CraftingTypeEntry> CraftingTypes => _craftingTypes;
    [UnscopedRef] public Span<byte> FileName => UserFileEvent._fileName;
    public string FileNameString
    {
        get => Encoding.UTF8.GetString(MemoryMarshal.CreateReadOnlySpanFromNullTerminated((byte*)Unsafe.AsPointer(ref FileName[0])));
        set
        {
            // The limit counts UTF-8 bytes, not characters: six two-byte characters make 12 bytes
            // and are rejected, which keeps at least one byte for the terminator.
            if (Encoding.UTF8.GetByteCount(value) > 11)
                ThrowHelper.ThrowStringSizeTooLarge("FileNameString", 12);
            var length = Encoding.UTF8.GetBytes(value.AsSpan(), FileName);
            FileName[length..].Clear();
        }
    }

    [GenerateInterop(false)]
    [StructLayout(LayoutKind.Explicit, Size = 0x28)]
    public partial struct CraftingTypeEntry
    {
        [FieldOffset(0)] public FixedSizeArray10<RecipeEntry> _recipes;
        [UnscopedRef] public Span<RecipeEntry> Recipes => _recipes;
    }

    /// <summary>
    /// One favorite recipe. No member of it is read here; ten of them fill a 0x28-byte crafting type.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x4)]
    public struct RecipeEntry
    {
    }
}
