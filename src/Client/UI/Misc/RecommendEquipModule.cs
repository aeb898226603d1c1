/*
 * Gives typed access to a game-owned block that holds fourteen pointers to inventory items at
 * offset 0, reached through UIModule.Instance(). No UserFileEvent or file name is laid over this
 * block.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using BRAVOMEXClientStructs.BRAVOMEX.Client.Game;
using BRAVOMEXClientStructs.Interop;
using BRAVOMEXClientStructs.Interop.Generated;
using InteropGenerator.Runtime.Attributes;

namespace BRAVOMEXClientStructs.BRAVOMEX.Client.UI.Misc;

[GenerateInterop(false)]
[StructLayout(LayoutKind.Explicit, Size = 0x80)]
public unsafe partial struct RecommendEquipModule
{
    /// <summary>
    /// Yields null when UIModule.Instance() is null, else the pointer that UIModule returns.
    /// </summary>
    public static RecommendEquipModule* Instance()
    {
        var uiModule = UIModule.Instance();
        return uiModule != null ? uiModule->GetRecommendEquipModule() : null;
    }

    [FieldOffset(0)] private FixedSizeArray14<Pointer<InventoryItem>> _recommendedItems;
    /// <summary>
    /// Each element is read as the game stored it; the span views the array in place and copies
    /// nothing.
    /// </summary>
    [UnscopedRef] public Span<Pointer<InventoryItem>> RecommendedItems => _recommendedItems;

    /// <summary>
    /// An item in one of the game's inventories. No member of it is read here.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 0x1)]
    public struct InventoryItem
    {
    }
}
